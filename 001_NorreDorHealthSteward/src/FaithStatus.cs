using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 信仰狀態
    /// </summary>
    public enum FaithStatus
    {
        /// <summary>
        /// 未指定
        /// </summary>
        [Description("無")]
        None = 0,
        /// <summary>
        /// 基督教
        /// </summary>
        [Description("基督教")]
        Christian = 1,
        /// <summary>
        /// 天主教
        /// </summary>
        [Description("天主教")]
        Catholic = 2,
        /// <summary>
        /// 民間信仰
        /// </summary>
        [Description("民間信仰")]
        FolkBelief = 4,
        /// <summary>
        /// 佛教
        /// </summary>
        [Description("佛教")]
        Buddhism = 8,
        /// <summary>
        /// 道教
        /// </summary>
        [Description("道教")]
        Taoism = 16,
        /// <summary>
        /// 回教
        /// </summary>
        [Description("回教")]
        Islam = 32,
        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他")]
        Other = 64,
        /// <summary>
        /// 不詳
        /// </summary>
        [Description("不詳")]
        UnKnow = 128
    }
}
