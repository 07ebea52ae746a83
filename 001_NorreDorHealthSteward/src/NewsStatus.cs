/*
 * News states: Published is 1, Disabled is 2, and the default Undefined is 0.
 */
namespace NorreDor.HealthSteward
{
    public enum NewsStatus
    {
        Undefined = 0,
        Published = 1,
        Disabled = 2
    }
}
