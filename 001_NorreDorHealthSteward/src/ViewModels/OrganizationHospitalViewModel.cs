using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 簽訂照護契約服務單位醫院分類檢視模型
    /// </summary>
    [DataContract]
    public class OrganizationHospitalViewModel : ViewModelBase
    {
        /// <summary>
        /// 代碼
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        /// <summary>
        /// 名稱
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// 簽訂照護契約服務單位點
        /// </summary>
        [DataMember]
        public List<CooperationOrganizationViewModel> CooperationOrganizationList { get; set; }
    }
}
