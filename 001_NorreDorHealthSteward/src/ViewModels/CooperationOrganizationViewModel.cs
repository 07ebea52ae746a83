using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 簽訂照護契約服務單位檢視模型
    /// </summary>
    [DataContract]
    public class CooperationOrganizationViewModel : ViewModelBase
    {
        /// <summary>
        /// 單位代碼
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        /// <summary>
        /// 單位名稱
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// 醫療院所代碼
        /// </summary>
        [DataMember]
        public string HospitalCode { get; set; }
        /// <summary>
        /// 醫療院所名稱
        /// </summary>
        [DataMember]
        public string HospitalName { get; set; }
        /// <summary>
        /// 完整地址
        /// </summary>
        [DataMember]
        public string FullAddress { get; set; }
        /// <summary>
        /// 經度
        /// </summary>
        [DataMember]
        public double Longitude { get; set; }
        /// <summary>
        /// 緯度
        /// </summary>
        [DataMember]
        public double Latitude { get; set; }
    }
}
