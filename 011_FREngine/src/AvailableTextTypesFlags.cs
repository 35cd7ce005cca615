/*
 * Holds twelve power-of-two int masks from 1 to 2048; OR-ing ATT_Normal and ATT_Handprinted gives
 * 17, and AND with either mask returns that mask.
 */
namespace FREngine
{
	public static class AvailableTextTypesFlags
	{
		public const int ATT_Normal = 1;

		public const int ATT_Typewriter = 2;

		public const int ATT_Matrix = 4;

		public const int ATT_Index = 8;

		public const int ATT_Handprinted = 16;

		public const int ATT_OCR_A = 32;

		public const int ATT_OCR_B = 64;

		public const int ATT_MICR_E13B = 128;

		public const int ATT_Gothic = 256;

		public const int ATT_MICR_CMC7 = 512;

		public const int ATT_Advanced = 1024;

		public const int ATT_Receipt = 2048;
	}
}
