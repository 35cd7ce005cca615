/*
 * Language categories with values 0 to 4, not listed in numeric order.
 */
namespace FREngine
{
    public enum LanguageCategoryEnum
    {
        LC_AdditionalLanguage = 1,
        LC_ConstructedLanguage = 2,
        LC_CoreLanguage = 0,
        LC_DataType = 4,
        LC_FormalLanguage = 3
    }
}
