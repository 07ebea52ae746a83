using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 傳送申請關懷會員檢視模型
    /// </summary>
    public class ApplyingCareMemberViewModel:ViewModelBase
    {
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// 傳送申請日期
        /// </summary>
        [DataMember]
        public DateTime ApplyDate { get; set; }
        /// <summary>
        /// 特約醫院
        /// </summary>
        [DataMember]
        public string HospitalName { get; set; }
        /// <summary>
        /// 特約服務單位
        /// </summary>
        [DataMember]
        public string OrganizationName { get; set; }
    }
}
