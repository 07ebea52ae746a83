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
        All = 9999
    }
}
