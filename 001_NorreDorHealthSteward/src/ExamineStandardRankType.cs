using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 報讀章法參考範圍等級分類
    /// </summary>
    public enum ExamineStandardRankType
    {
        /// <summary>
        /// None
        /// </summary>
        [Description("")]
        None = 0,

        /// <summary>
        /// 正常
        /// </summary>
        [Description("正常")]
        Normal = 1,

        /// <summary>
        /// 黃燈
        /// </summary>
        [Description("黃燈")]
        YellowLight = 2,

        /// <summary>
        /// 紅燈
        /// </summary>
        [Description("紅燈")]
        RedLight = 3
    }
}
