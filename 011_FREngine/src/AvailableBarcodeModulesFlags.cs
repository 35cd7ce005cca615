/*
 * Holds single-bit int masks that combine with bitwise OR and are tested with AND; for example
 * ABM_1D | ABM_QRCode gives 9, and 9 & ABM_PDF417 is 0.
 */
namespace FREngine
{
	public static class AvailableBarcodeModulesFlags
	{
		public const int ABM_1D = 1;

		public const int ABM_PDF417 = 2;

		public const int ABM_Aztec = 4;

		public const int ABM_QRCode = 8;

		public const int ABM_MaxiCode = 16;

		public const int ABM_DataMatrix = 32;

		public const int ABM_Autolocation = 64;
	}
}
