/*
 * Directions use the single bits 1, 2, 4 and 8; BO_Autodetect, 15, is all four OR-ed together.
 */
namespace FREngine
{
	public enum BarcodeOrientationEnum
	{
		BO_Unknown = 0,
		BO_Left_To_Right = 1,
		BO_Down_To_Top = 2,
		BO_Right_To_Left = 4,
		BO_Top_To_Down = 8,
		BO_Autodetect = 15
	}
}
