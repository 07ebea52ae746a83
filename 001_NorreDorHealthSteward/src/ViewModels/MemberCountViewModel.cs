using System.Runtime.Serialization;
namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 關懷會員-會員人數檢視模型
    /// </summary>
    public class MemberCountViewModel : ViewModelBase
    {
        /// <summary>
        /// 會員全部人數
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<MemberCountByIdentityResponseViewModel> AllMemberList { get; set; }
        /// <summary>
        /// App使用會員總數
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<MemberCountByIdentityResponseViewModel> AppMemberList { get; set; }
    }
}
