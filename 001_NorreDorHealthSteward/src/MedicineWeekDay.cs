/*
 * Weekdays as bit flags, so Monday combined with Friday gives 17.
 */
using System;

namespace NorreDor.HealthSteward
{
    [Flags]
    public enum MedicineWeekDay
    {
        Monday = 1,
        Tuesday = 2,
        Wednesday = 4,
        Thursday = 8,
        Friday = 16,
        Saturday = 32,
        Sunday = 64
    }
}
