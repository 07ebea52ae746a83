/*
 * One bucket of the age breakdown: an AgeRange value and how many members fall into it.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 依年齡層統計的會員人數
    /// </summary>
    public class MemberCountByAgeResponseViewModel : ViewModelBase
    {
        [DataMember]
        public AgeRange AgeRangeType { get; set; }
        [DataMember]
        public int Count { get; set; }
    }
}
