/*
 * Day, week or month interval (1 to 3), each with a Description label.
 */
using System.ComponentModel;
namespace NorreDor.HealthSteward
{
    public enum DateIntervalType
    {
        [Description("每日")]
        Day = 1,
        [Description("每周")]
        Week = 2,
        [Description("每月")]
        Month = 3
    }
}
