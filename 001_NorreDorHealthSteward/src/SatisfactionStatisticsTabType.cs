/*
 * Satisfaction statistics tabs: Score is 1, Count is 2, and Undefined is 0.
 */
namespace NorreDor.HealthSteward
{
    public enum SatisfactionStatisticsTabType
    {
        Undefined = 0,
        Score = 1,
        Count = 2
    }
}
