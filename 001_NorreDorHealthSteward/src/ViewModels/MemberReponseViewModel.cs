using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 會員資料, as the organization side lists it. IdNoMask shows only the first and last three characters of the id number.
    /// </summary>
    public class MemberReponseViewModel : ViewModelBase
    {
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public long MemberSeq { get; set; }
        [DataMember]
        public string MemberName { get; set; }
        [DataMember]
        public string MemberSex { get; set; }
        [DataMember]
        public int Age { get; set; }
        [DataMember]
        public string IdNo { get; set; }
        [DataMember]
        public string MemberPhone { get; set; }
        [DataMember]
        public string MemberTel { get; set; }
        [DataMember]
        public string ProfilePicture { get; set; }
        [DataMember]
        public DateTime? ApplyDate { get; set; }
        [DataMember]
        public DateTime? AdministrationDate { get; set; }
        [DataMember]
        public DateTime? TransformMatchDateTime { get; set; }
        [DataMember]
        public long? CaseValue { get; set; }
        [DataMember]
        public int? CheckFlag { get; set; }
        [DataMember]
        public string OldOrganizationCode { get; set; }
        [DataMember]
        public string Organization { get; set; }
        public string IdNoMask
        {
            get
            {
                // Shorter numbers have nothing left to hide between the two ends.
                if (string.IsNullOrEmpty(IdNo) || IdNo.Length <= 6)
                    return IdNo;
                return IdNo.Substring(0, 3) + new string('*', IdNo.Length - 6) + IdNo.Substring(IdNo.Length - 3);
            }
        }
    }
}
