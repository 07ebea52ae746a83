using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// APP 通知類別
    /// </summary>
    public enum AppNoticeCategory
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// 個人
        /// </summary>
        [Description("個人")]
        Person = 1,
        /// <summary>
        /// 系統
        /// </summary>
        [Description("系統")]
        SystemNotice = 2,

        /// <summary>
        /// 未讀
        /// </summary>
        [Description("未讀")]
        Unread = 3,
        /// <summary>
        /// 通知
        /// </summary>
        [Description("通知")]
        Inform = 4,
        /// <summary>
        /// 警示
        /// </summary>
        [Description("警示")]
        Warning = 5,
        /// <summary>
        /// Filter value only: every category. It has no Description, so it gets no tab.
        /// </summary>
        All = 9999
    }
}
