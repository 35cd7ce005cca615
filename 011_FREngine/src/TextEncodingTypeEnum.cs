/*
 * Values are implicit integers, from TET_Simple = 0 to TET_Auto = 3.
 */
namespace FREngine
{
	public enum TextEncodingTypeEnum
	{
		TET_Simple,
		TET_UTF8,
		TET_UTF16,
		TET_Auto
	}
}
