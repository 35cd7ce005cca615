/*
 * Values are implicit integers, from TST_Absent = 0 to TST_Multiple = 4.
 */
namespace FREngine
{
	public enum TableSeparatorTypeEnum
	{
		TST_Absent,
		TST_Unknown,
		TST_Invisible,
		TST_Explicit,
		TST_Multiple
	}
}
