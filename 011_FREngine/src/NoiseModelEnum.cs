/*
 * Noise models: white noise is 0 and correlated noise is 1.
 */
namespace FREngine
{
    public enum NoiseModelEnum
    {
        NM_CorrelatedNoise = 1,
        NM_WhiteNoise = 0
    }
}
