using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 關懷會員申請進度回應檢視模型
    /// </summary>
    public class ApplyCareMemberProgressResponseViewModel:ViewModelBase
    {
        /// <summary>
        /// 申請關懷會員Rowid
        /// </summary>
        [DataMember]
        public String ApplyCareMemberRowId { get; set; }
        
        /// <summary>
        /// 申請關懷會員狀態
        /// </summary>
        [DataMember]
        public MemberCareApplyStatus? ApplyCareMemberStatus { get; set; }
        
        /// <summary>
        /// 特約醫病院代碼
        /// </summary>
        [DataMember]
        public virtual String HospitalCode { get; set; }
        
        /// <summary>
        /// 特約醫病院名稱
        /// </summary>
        [DataMember]
        public virtual String HospitalName { get; set; }
        
        /// <summary>
        /// 特約服務單位代碼
        /// </summary>
        [DataMember]
        public virtual String OrganizationCode { get; set; }
        
        /// <summary>
        /// 特約服務單位名稱
        /// </summary>
        [DataMember]
        public virtual String OrganizationName { get; set; }
        
        /// <summary>
        /// 關懷會員認定時間
        /// </summary>
        [DataMember]
        public virtual System.Nullable<DateTime> AdministrationDateTime { get; set; }
        /// <summary>
        /// 原醫院代碼
        /// </summary>
        [DataMember]
        public virtual string OldHospitalCode { get; set; }

        /// <summary>
        /// 原服務單位代碼
        /// </summary>
        [DataMember]
        public virtual string OldOrganizationCode { get; set; }
    }
}
