/*
 * Reminder groups as powers of two, so BP or-ed with BG gives 3.
 */
namespace NorreDor.HealthSteward
{
    public enum ReminderGroup
    {
        None = 0,
        BP = 1,
        BG = 2,
        Biochemistry = 4,
        physiological = 8,
        preparation = 16
    }
}
