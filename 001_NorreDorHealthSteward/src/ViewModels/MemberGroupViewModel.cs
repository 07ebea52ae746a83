using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 關懷會員-會員年齡明細檢視模型
    /// </summary>
    public class MemberGroupViewModel : ViewModelBase
    {
        /// <summary>
        /// 男性年齡區間人數
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<MemberCountByAgeResponseViewModel> MaleAgeList { get; set; }
        /// <summary>
        /// 女性年齡區間人數
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<MemberCountByAgeResponseViewModel> FemaleAgeList { get; set; }
        /// <summary>
        /// 男性病典人數
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<MemberCountByDiseaseResponseViewModel> MaleDiseaseList { get; set; }
        /// <summary>
        /// 女性病典人數
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<MemberCountByDiseaseResponseViewModel> FemaleDiseaseList { get; set; }
        /// <summary>
        /// 男性生活型態
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<MemberCountByLifeResponseViewModel> MaleLifeList { get; set; }
        /// <summary>
        /// 女性生活型態
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<MemberCountByLifeResponseViewModel> FemaleLifeList { get; set; }
    }
}
