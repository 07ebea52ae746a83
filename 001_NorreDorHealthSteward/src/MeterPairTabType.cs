/*
 * Two meter-pairing tab codes; the first, 0, is also the default.
 */
namespace NorreDor.HealthSteward
{
    public enum MeterPairTabType
    {
        Fora = 0,
        Microlife = 1
    }
}
