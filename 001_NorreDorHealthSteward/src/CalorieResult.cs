using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 熱量結果
    /// </summary>
    public enum CalorieResult
    {
        /// <summary>
        /// 低
        /// </summary>
        [Description("低")]
        Low = 1,
        /// <summary>
        /// 正常
        /// </summary>
        [Description("正常")]
        Normal = 2,
        /// <summary>
        /// 高
        /// </summary>
        [Description("高")]
        High = 3,

        /// <summary>
        /// 無結果; no Description, so it shows no text.
        /// </summary>
        None = 0
    }
}
