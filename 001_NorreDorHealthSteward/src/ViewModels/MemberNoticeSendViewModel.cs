/*
 * Holds a member row id, a notice type, and the subject and content of a notice.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class MemberNoticeSendViewModel
    {
        public string MemberRowId { get; set; }
        public HospitalMemberNotice NoticeType { get; set; }
        public string Subject { get; set; }
        public string Content { get; set; }
    }
}
