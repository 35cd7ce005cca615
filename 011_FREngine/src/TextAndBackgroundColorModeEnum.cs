/*
 * Values are implicit integers: TBCM_Keep = 0, TBCM_DontKeep = 1, TBCM_Auto = 2.
 */
namespace FREngine
{
	public enum TextAndBackgroundColorModeEnum
	{
		TBCM_Keep,
		TBCM_DontKeep,
		TBCM_Auto
	}
}
