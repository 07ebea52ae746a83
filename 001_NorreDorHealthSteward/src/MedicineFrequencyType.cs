using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 用藥服用頻率類型
    /// </summary>
    public enum MedicineFrequencyType
    {
        /// <summary>
        /// 未指定
        /// </summary>
        [Browsable(false)]
        None = 0,
        /// <summary>
        /// 一天四次(早午晚睡)
        /// </summary>
        [Description("一天四次(早午晚睡)")]
        FourTimes = 1,

        /// <summary>
        /// 一天三次(早午晚)
        /// </summary>
        [Description("一天三次(早午晚)")]
        ThreeTimes = 2,

        /// <summary>
        /// 一天兩次(早晚)
        /// </summary>
        [Description("一天兩次(早晚)")]
        TwoTimes = 3,

        /// <summary>
        /// 一天一次(早)
        /// </summary>
        [Description("一天一次(早)")]
        OneTimes = 5,

        /// <summary>
        /// 持續使用
        /// </summary>
        [Description("持續使用")]
        NonBreaking = 4
    }
}
