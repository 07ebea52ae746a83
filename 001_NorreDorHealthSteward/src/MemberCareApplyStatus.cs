/*
 * Lists the states of a care-member application and the events recorded against it. Each carries a
 * Description label, the codes run from 1 to 24, and 0 is the default.
 */
namespace NorreDor.HealthSteward
{
    using System.ComponentModel;

    public enum MemberCareApplyStatus
    {
        /// <summary>
        /// EditorBrowsable(Never) hides this from IntelliSense, yet 0 is still what an unassigned
        /// field of this type holds.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        None = 0,

        [Description("申請中")]
        Apply = 1,

        [Description("已收案")]
        Completed = 2,

        [Description("媒合中")]
        Match = 3,

        [Description("撤回申請")]
        Cancel = 4,

        [Description("申請轉案")]
        TransformApply = 5,

        [Description("已轉案")]
        TransformCompleted = 6,

        [Description("媒合確認中")]
        MatchConfirm = 7,

        [Description("已媒合")]
        Matched = 8,

        [Description("申請逾期")]
        Overdue = 9,

        [Description("申請失敗")]
        ApplyFail = 10,

        /// <summary>
        /// The app's names for Apply, Completed and MatchConfirm.
        /// </summary>
        [Description("申請中")]
        Pending = Apply,
        /// <summary>
        /// Approved has the same number, 2, as Completed. Turning 2 back into text gives one of the
        /// two names, and a switch cannot list both as separate cases.
        /// </summary>
        [Description("已收案")]
        Approved = Completed,
        [Description("媒合確認中")]
        WaitUserConfirmToMatch = MatchConfirm,
        /// <summary>
        /// Numbering picks up at 11, one past ApplyFail, so these codes clash with none of 1 to 10.
        /// </summary>
        [Description("可申請")]
        OK = 11,
        [Description("重新申請")]
        Resubmit = 12,
        [Description("等待會員付款")]
        WaitMemberPay = 13,
        [Description("已結案")]
        Closed = 14,
        [Description("未受理")]
        Unaccepted = 15,
        [Description("審核通過")]
        CheckSuccess = 16,
        [Description("拒絕申請")]
        Refuse = 17,
        [Description("呼叫火警")]
        FireCall = 18,
        [Description("叫救護車")]
        Ambulance = 19,
        [Description("呼叫警察")]
        Police = 20,
        [Description("等級被系統升級")]
        BeUpgraded = 21,
        [Description("等級被系統降級")]
        BeReduceToLevelNone = 22,
        [Description("謢專人刪除高齡者")]
        BeDeleteCareMember = 23,
        [Description("設置開通")]
        SetupCompleted = 24
    }
}
