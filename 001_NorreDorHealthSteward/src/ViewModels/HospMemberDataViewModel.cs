using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 醫院會員基本資料檢視模型
    /// </summary>
    public class HospMemberDataViewModel : ViewModelBase
    {
        /// <summary>
        /// 遠距會員與否
        /// </summary>
        [DataMember]
        public bool IsLongDistanceMember { get; set; }
        /// <summary>
        /// 申請關懷會員過與否
        /// </summary>
        [DataMember]
        public bool CareMemberApply { get; set; }
        /// <summary>
        /// 是否為舊關懷會員
        /// </summary>
        [DataMember]
        public bool IsOldCareMember { get; set; }
        /// <summary>
        /// 簽約醫療院所名稱
        /// </summary>
        [DataMember]
        public string ClinicName { get; set; }
        /// <summary>
        /// 代檢醫療院所名稱
        /// </summary>
        [DataMember]
        public string HospitalName { get; set; }
    }
}
