/*
 * Four layers numbered 0 to 3 as plain values rather than bits, with BLT_Unknown as 0.
 */
namespace FREngine
{
	public enum BlockLayerTypeEnum
	{
		BLT_Unknown = 0,
		BLT_Background = 1,
		BLT_Foreground = 2,
		BLT_Hidden = 3
	}
}
