/*
 * Three formats take implicit values 0 to 2, from BBF_BlackAndWhite to BBF_Color.
 */
namespace FREngine
{
	public enum BitmapBitsFormatEnum
	{
		BBF_BlackAndWhite,
		BBF_Gray,
		BBF_Color
	}
}
