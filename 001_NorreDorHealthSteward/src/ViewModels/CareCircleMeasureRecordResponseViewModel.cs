using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// One measured value of a care-circle measure; Value is text, as the exam gives it.
    /// </summary>
    public class CareCircleMeasureRecordResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string ExamineType { get; set; }
        [DataMember]
        public DateTime ExamineDate { get; set; }
        [DataMember]
        public DateTime ExamineDateTime { get; set; }
        [DataMember]
        public string Value { get; set; }
    }
}
