/*
 * Character classes as flags, so Numeric plus SpecialChar gives 9.
 */
using System;

namespace NorreDor.HealthSteward
{
    [Flags]
    public enum RandomTextRules
    {
        Numeric = 1,
        UpperEnglishChar = 2,
        LowerEnglishChar = 4,
        SpecialChar = 8

    }
}
