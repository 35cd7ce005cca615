/*
 * Supplement types are the bits 1, 2 and 4, and BS_Autodetect, 7, combines all three; no member
 * has the value 0.
 */
namespace FREngine
{
	public enum BarcodeSupplementTypeEnum
	{
		BS_Void = 1,
		BS_2Digits = 2,
		BS_5Digits = 4,
		BS_Autodetect = 7
	}
}
