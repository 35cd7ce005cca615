/*
 * Holds thirteen power-of-two int masks from 1 to 4096, so all of them OR-ed together give 8191,
 * and each bit can be tested with AND.
 */
namespace FREngine
{
	public static class AvailableLanguageSetsFlags
	{
		public const int ALS_Standard = 1;

		public const int ALS_DataCapture = 2;

		public const int ALS_Artificial = 4;

		public const int ALS_FineReaderXIX = 8;

		public const int ALS_Programming = 16;

		public const int ALS_User = 32;

		public const int ALS_Chinese = 64;

		public const int ALS_Hebrew = 128;

		public const int ALS_Thai = 256;

		public const int ALS_Vietnamese = 512;

		public const int ALS_Arabic = 1024;

		public const int ALS_Japanese = 2048;

		public const int ALS_Korean = 4096;
	}
}
