/*
 * Processing modes: sequential is 0, automatic is 1 and parallel is 2.
 */
namespace FREngine
{
    public enum MultiProcessingModeEnum
    {
        MPM_Auto = 1,
        MPM_Parallel = 2,
        MPM_Sequential = 0
    }
}
