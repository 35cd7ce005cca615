/*
 * Holds six power-of-two int masks from 1 to 32 that combine with OR; all six together give 63.
 */
namespace FREngine
{
	public static class AvailableVisualComponentsFlags
	{
		public const int AVC_ImageViewer = 1;

		public const int AVC_DocumentViewer = 2;

		public const int AVC_TextEditor = 4;

		public const int AVC_TextValidator = 8;

		public const int AVC_Scanning = 16;

		public const int AVC_Training = 32;
	}
}
