/*
 * Holds one-bit int masks, each a distinct power of two from 1 to 524288, so any set of them packs
 * into one int with OR and is read back with AND.
 */
namespace FREngine
{
	public static class AvailableEngineModulesFlags
	{
		public const int AEM_ProcessAsPlainText = 1;

		public const int AEM_Process = 2;

		public const int AEM_Analyze = 4;

		public const int AEM_Recognize = 8;

		public const int AEM_Synthesize = 16;

		/// <summary>
		/// Values jump from 16 to 128 here, so bits 32 and 64 have no named constant in this class.
		/// </summary>
		public const int AEM_CyrillicHandprint = 128;

		public const int AEM_OMR = 256;

		public const int AEM_ExtendedCharacterInfo = 512;

		public const int AEM_OpenPDF = 1024;

		public const int AEM_UserPatterns = 2048;

		public const int AEM_BalancedMode = 4096;

		public const int AEM_FastMode = 8192;

		public const int AEM_CameraOCR = 16384;

		public const int AEM_ColorFiltering = 32768;

		public const int AEM_BCR = 65536;

		public const int AEM_Classification = 131072;

		public const int AEM_FileNaming = 262144;

		public const int AEM_ReceiptRecognition = 524288;
	}
}
