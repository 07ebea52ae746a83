using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 會員身分: CaseValue is one bit of a member's case flags.
    /// </summary>
    public class MemberShipViewModel : ViewModelBase
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public long CaseValue { get; set; }
    }
}
