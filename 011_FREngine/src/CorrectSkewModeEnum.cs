/*
 * Skew correction modes, each one bit from 1 to 0x20; without a [Flags] attribute, ToString prints
 * a combined value as a number.
 */
namespace FREngine
{
    public enum CorrectSkewModeEnum
    {
        CSM_CorrectSkewByBlackSquaresHorizontally = 1,
        CSM_CorrectSkewByBlackSquaresVertically = 2,
        CSM_CorrectSkewByHorizontalLines = 4,
        CSM_CorrectSkewByVerticalLines = 8,
        CSM_CorrectSkewByHorizontalText = 0x10,
        CSM_CorrectSkewByVerticalText = 0x20,
    }
}
