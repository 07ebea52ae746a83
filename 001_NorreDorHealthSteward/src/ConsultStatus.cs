using System.ComponentModel;
using System;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Marked as flags, but All is 9999, not the union of the bits, so testing bits on All gives
    /// true for bits it happens to hold.
    /// </summary>
    [Flags]
    public enum ConsultStatus
    {
        /// <summary>
        /// 會員已回覆
        /// </summary>
        [Description("已回覆")]
        MemberResponsed = 1,
        /// <summary>
        /// 管理者已回覆
        /// </summary>
        [Description("已回覆")]
        AdminResponsed = 2,
        /// <summary>
        /// 完成
        /// </summary>
        [Description("已完成")]
        Completed = 4,
        /// <summary>
        /// 新提問
        /// </summary>
        [Description("新提問")]
        MemberNewQuestion = 8,

        /// <summary>
        /// Filter value only; a consultation should not be stored with it.
        /// </summary>
        [Description("全部")]
        All = 9999,

        /// <summary>
        /// 新提問 (the app's name for MemberNewQuestion)
        /// </summary>
        [Description("新提問")]
        New = MemberNewQuestion,
        /// <summary>
        /// 已完成 (the app's name for Completed): no further messages.
        /// </summary>
        [Description("已完成")]
        Closed = Completed,
        /// <summary>
        /// 已讀
        /// </summary>
        [Description("已讀")]
        Read = 16,
        /// <summary>
        /// 草稿
        /// </summary>
        [Description("草稿")]
        Draft = 32,
        /// <summary>
        /// 已解決
        /// </summary>
        [Description("已解決")]
        Resolve = 64,
        /// <summary>
        /// 已結論
        /// </summary>
        [Description("已結論")]
        Conclusion = 128,
        /// <summary>
        /// 已刪除
        /// </summary>
        [Description("已刪除")]
        Delete = 256,
        /// <summary>
        /// 已評分
        /// </summary>
        [Description("已評分")]
        Rated = 512,
        /// <summary>
        /// 進行中
        /// </summary>
        [Description("進行中")]
        Ongoing = 1024,
        /// <summary>
        /// 待處理
        /// </summary>
        [Description("待處理")]
        Pending = 2048,
        /// <summary>
        /// 已受理
        /// </summary>
        [Description("已受理")]
        Accepted = 4096,
        /// <summary>
        /// 有新回覆
        /// </summary>
        [Description("有新回覆")]
        Open = 8192,
        /// <summary>
        /// 待回覆
        /// </summary>
        [Description("待回覆")]
        Reply = 16384
    }
}
