/*
 * Ten block types take sequential values 0 to 9 rather than single bits, starting with BT_Text as
 * 0.
 */
namespace FREngine
{
	public enum BlockTypeEnum
	{
		BT_Text = 0,
		BT_RasterPicture = 1,
		BT_Table = 2,
		BT_Barcode = 3,
		BT_Checkmark = 4,
		BT_CheckmarkGroup = 5,
		BT_VectorPicture = 6,
		BT_Separator = 7,
		BT_SeparatorGroup = 8,
		BT_AutoAnalysis = 9
	}
}
