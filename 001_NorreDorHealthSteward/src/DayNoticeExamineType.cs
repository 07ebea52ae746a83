using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 每日提醒衡量項目類型
    /// </summary>
    public enum DayNoticeExamineType
    {
        /// <summary>
        /// 無
        /// </summary>
        [Description("")]
        None = 0,

        /// <summary>
        /// 血壓
        /// </summary>
        [Description("血壓")]
        BloodPressure = 1,

        /// <summary>
        /// 血糖
        /// </summary>
        [Description("血糖")]
        BloodSugar = 2,

        /// <summary>
        /// BMI
        /// </summary>
        [Description("BMI")]
        BMI = 10
    }
}
