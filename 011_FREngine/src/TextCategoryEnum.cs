/*
 * Values are implicit integers, from TC_Unknown = 0 through TC_Listing = 4.
 */
namespace FREngine
{
	public enum TextCategoryEnum
	{
		TC_Unknown,
		TC_NaturalText,
		TC_TableCells,
		TC_FormFields,
		TC_Listing
	}
}
