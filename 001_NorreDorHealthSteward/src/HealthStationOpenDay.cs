using System;
using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 健康站開放日
    /// </summary>
    [Flags]
    public enum HealthStationOpenDay
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,
        /// <summary>
        /// 一
        /// </summary>
        [Description("一")]
        W1 = 1<<0,

        /// <summary>
        /// 二
        /// </summary>
        [Description("二")]
        W2 = 1 << 1,

        /// <summary>
        /// 三
        /// </summary>
        [Description("三")]
        W3 = 1 << 2,

        /// <summary>
        /// 四
        /// </summary>
        [Description("四")]
        W4 = 1 << 3,

        /// <summary>
        /// 五
        /// </summary>
        [Description("五")]
        W5 = 1 << 4,

        /// <summary>
        /// 六
        /// </summary>
        [Description("六")]
        W6 = 1 << 5,

        /// <summary>
        /// 日
        /// </summary>
        [Description("日")]
        W7 = 1 << 6,

        /// <summary>
        /// 平日
        /// </summary>
        [Description("週一至週五")]
        W1_W5 = W1 | W2 | W3| W4 | W5,

        /// <summary>
        /// 電洽
        /// </summary>
        [Description("請電洽")]
        Tel = 1<<15


    }
}
