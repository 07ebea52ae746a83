/*
 * Upper-bound comparison of a standard range: less-than or less-than-or-equal; None's label is
 * empty.
 */
using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    public enum ExamineStandardUpperOperatorType
    {
        [Description("")]
        None = 0,
        [Description("小於")]
        LessThan = 1,
        [Description("小於等於")]
        LessThanOrEqualTo = 2
    }
}
