/*
 * Sides are the bits 1, 2, 4 and 8; OR-ing all four gives 15.
 */
namespace FREngine
{
	public static class BorderFlags
	{
		public const int BF_Top = 1;

		public const int BF_Bottom = 2;

		public const int BF_Left = 4;

		public const int BF_Right = 8;
	}
}
