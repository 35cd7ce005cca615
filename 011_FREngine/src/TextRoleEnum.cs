/*
 * Values are implicit integers, from TR_MainText = 0 through TR_AbstractText = 8.
 */
namespace FREngine
{
	public enum TextRoleEnum
	{
		TR_MainText,
		TR_Footnote,
		TR_Incut,
		TR_RunningTitle,
		TR_PictureCaption,
		TR_TableCaption,
		TR_Other,
		TR_CompoundText,
		TR_AbstractText
	}
}
