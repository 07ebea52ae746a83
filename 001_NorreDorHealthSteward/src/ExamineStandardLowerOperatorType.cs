/*
 * Lower-bound comparison of a standard range: greater-than or greater-than-or-equal; None's label
 * is empty.
 */
using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    public enum ExamineStandardLowerOperatorType
    {
        [Description("")]
        None = 0,
        [Description("大於")]
        GreaterThan = 1,
        [Description("大於等於")]
        GreaterThanOrEqualTo = 2
    }
}
