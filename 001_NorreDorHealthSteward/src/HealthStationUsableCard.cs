using System;
using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 健康站可用卡類型
    /// </summary>
    [Flags]
    public enum HealthStationUsableCard
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// 市民卡
        /// </summary>
        [Description("市民卡")]
        GaltarioCitizenCard = 1,

        /// <summary>
        /// 悠遊卡
        /// </summary>
        [Description("悠遊卡")]
        EasyCard = 2,

        /// <summary>
        /// 健保卡
        /// </summary>
        [Description("健保卡")]
        HealthInsuranceCard = 4

    }
}
