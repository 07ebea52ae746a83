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
        SystemNotice = 2


    }
}
