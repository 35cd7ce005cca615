/*
 * Holds DCR_Invert as an int constant, so its value 1 is compiled into the callers' code.
 */
namespace FREngine
{
    public static class DetectColorRegionFlags
    {
        public const int DCR_Invert = 1;
    }
}
