using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 市民卡會員清單的一筆: the member, the organization that applied for the member, the result of
    /// the citizen-card check (ValidateStatus) and what the administrator set (AdministratorStatus).
    /// </summary>
    public class EvrivexMemberListViewModel : ViewModelBase
    {
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public string MemberName { get; set; }
        [DataMember]
        public string IdNo { get; set; }
        [DataMember]
        public int Age { get; set; }
        [DataMember]
        public string OrganizationName { get; set; }
        [DataMember]
        public DateTime? ApplyDate { get; set; }
        [DataMember]
        public MemberCareValidateStatus ValidateStatus { get; set; }
        [DataMember]
        public MemberCareValidateResultStatus AdministratorStatus { get; set; }
    }
}
