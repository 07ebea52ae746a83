/*
 * Tab codes 1 to 3 for member statistics; Undefined is 0.
 */
namespace NorreDor.HealthSteward
{
    public enum MemberStatisticsTabType
    {
        Undefined = 0,
        Member = 1,
        Trend = 2,
        Group = 3
    }
}
