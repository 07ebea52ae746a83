/*
 * Kinds of member notice, numbered 1 to 13, each with a Description label; Undefined = 0 is the
 * value of an unassigned field.
 */
namespace NorreDor.HealthSteward
{
    using System.ComponentModel;

    public enum MemberNoticeType
    {
        Undefined = 0,
        [Description("體系照護會員審核通知")]
        ValidationCareMember = 1,

        [Description("量測資料未量測")]
        MeasureDataNotFound = 2,

        [Description("疫苗接踵")]
        Vaccination = 3,

        [Description("親友動態")]
        FamilyDynamic = 4,

        [Description("審核案件通知")]
        ValidationCaseNotice = 5,

        [Description("公告消息")]
        News = 6,

        [Description("追蹤提醒")]
        TraceRemind = 7,

        [Description("轉介服務")]
        TransService = 8,

        [Description("轉介回覆")]
        TransReply = 9,

	    [Description("會員移轉")]
	    GovernmentMemberChange = 10,

        /// <summary>
        /// This has the same label as ValidationCaseNotice but its own number, 11. The two compare
        /// unequal, but their text alone cannot tell them apart, and the same holds for
        /// GovernmentTransService and TransService.
        /// </summary>
        [Description("審核案件通知")]
        GovernmentValidationCaseNotice = 11,

        [Description("轉介服務")]
        GovernmentTransService = 12,

        /// <summary>
        /// v1.6.2
        /// </summary>
        [Description("諮詢")]
        Consult = 13
    }
}
