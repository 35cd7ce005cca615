/*
 * Holds single-bit int masks that combine with bitwise OR; AEF_PDF | AEF_Text is 8 + 32 = 40, and
 * 40 & AEF_PDF gives 8, which is non-zero.
 */
namespace FREngine
{
	public static class AvailableExportFormatsFlags
	{
		public const int AEF_RTF = 1;

		public const int AEF_HTML = 2;

		public const int AEF_XLS = 4;

		public const int AEF_PDF = 8;

		public const int AEF_Text = 32;

		public const int AEF_PDFImageOnly = 64;

		public const int AEF_XML = 128;

		public const int AEF_PPT = 256;

		public const int AEF_PDFA = 512;

		public const int AEF_PDFMRC = 2048;

		public const int AEF_ALTO = 4096;

		public const int AEF_EPUB = 8192;

		public const int AEF_FB2 = 16384;

		public const int AEF_ODT = 32768;

		public const int AEF_XPS = 65536;
	}
}
