using System;
using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 婚姻狀態
    /// </summary>
    public enum MarriageStatus
    {
        /// <summary>
        /// 未指定
        /// </summary>
        [Description("無")]
        None = 0,
        /// <summary>
        /// 未婚
        /// </summary>
        [Description("未婚")]
        Single = 1,
        /// <summary>
        /// 已婚
        /// </summary>
        [Description("已婚")]
        Married = 2,
        /// <summary>
        /// 分居
        /// </summary>
        [Description("分居")]
        Separation = 4,
        /// <summary>
        /// 離婚
        /// </summary>
        [Description("離婚")]
        divorce = 8,
        /// <summary>
        /// 同居
        /// </summary>
        [Description("同居")]
        Cohabitation = 16,
        /// <summary>
        /// 鰥寡
        /// </summary>
        [Description("鰥寡")]
        Widowed = 32
    }
}
