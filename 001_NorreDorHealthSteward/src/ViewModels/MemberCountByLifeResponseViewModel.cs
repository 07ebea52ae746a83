/*
 * One bucket of the lifestyle breakdown: a LifeType value and how many members fall into it.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 依生活型態統計的會員人數
    /// </summary>
    public class MemberCountByLifeResponseViewModel : ViewModelBase
    {
        [DataMember]
        public LifeType LifeType { get; set; }
        [DataMember]
        public int Count { get; set; }
    }
}
