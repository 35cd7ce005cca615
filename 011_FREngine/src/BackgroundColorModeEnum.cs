/*
 * Lists four modes with implicit values 0 to 3, with BCM_DontSave as 0.
 */
namespace FREngine
{
	public enum BackgroundColorModeEnum
	{
		BCM_DontSave,
		BCM_BlackWhite,
		BCM_ColorForInverted,
		BCM_Color
	}
}
