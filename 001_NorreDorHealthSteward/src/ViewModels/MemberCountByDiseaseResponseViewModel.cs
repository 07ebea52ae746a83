/*
 * One bucket of the disease breakdown: a DiseaseType value and how many members fall into it.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 依疾病統計的會員人數
    /// </summary>
    public class MemberCountByDiseaseResponseViewModel : ViewModelBase
    {
        [DataMember]
        public DiseaseType DiseaseType { get; set; }
        [DataMember]
        public int Count { get; set; }
    }
}
