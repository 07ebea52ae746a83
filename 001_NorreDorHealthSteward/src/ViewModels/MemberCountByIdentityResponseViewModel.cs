/*
 * One bucket of the identity breakdown: an IdentitySubType value and how many members fall into
 * it.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 依身分統計的會員人數
    /// </summary>
    public class MemberCountByIdentityResponseViewModel : ViewModelBase
    {
        [DataMember]
        public IdentitySubType IdentitySubType { get; set; }
        [DataMember]
        public int Count { get; set; }
    }
}
