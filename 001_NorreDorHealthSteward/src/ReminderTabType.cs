/*
 * Reminder list tab codes 1 to 3; Undefined is 0.
 */
namespace NorreDor.HealthSteward
{
    public enum ReminderTabType
    {
        Undefined = 0,
        NoHandle = 1,
        Handled = 2,
        Closed = 3
    }
}
