/*
 * License counter kinds, counting pages or characters, with values 0 to 3.
 */
namespace FREngine
{
    public enum LicenseCounterTypeEnum
    {
        LCT_Characters = 1,
        LCT_FineReaderXIXCharacters = 3,
        LCT_FineReaderXIXPages = 2,
        LCT_Pages = 0
    }
}
