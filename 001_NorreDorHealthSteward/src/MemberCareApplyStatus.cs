namespace NorreDor.HealthSteward
{
    using System.ComponentModel;

    /// <summary>
    /// Values are stored, so they must not be renumbered; None is hidden from editor browsing.
    /// </summary>
    public enum MemberCareApplyStatus
    {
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
        ApplyFail = 10

    }
}
