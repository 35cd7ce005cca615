/*
 * Numbers the kinds of classification trainer error, with zero as CTET_Undefined.
 */
namespace FREngine
{
    public enum ClassificationTrainerErrorTypeEnum
    {
        CTET_Undefined = 0,
        CTET_NotRepresentative = 1,
        CTET_NoCorrelation = 2,
        CTET_DetectedUncertainly = 3,
    }
}
