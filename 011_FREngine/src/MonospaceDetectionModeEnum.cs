/*
 * Monospace detection modes: automatic, forced either way, or ignored.
 */
namespace FREngine
{
    public enum MonospaceDetectionModeEnum
    {
        MDM_Auto = 0,
        MDM_Ignore = 3,
        MDM_Monospace = 2,
        MDM_NotMonospace = 1
    }
}
