/*
 * Adds nullable ranks for systolic pressure, diastolic pressure and pulse to the inherited blood
 * pressure fields. Each rank can be null on its own.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MeasureBloodPressureResponseViewModel : MeasureBloodPressureViewModelBase
    {
        [DataMember]
        public int? SystolicBloodPressureRank { get; set; }
        [DataMember]
        public int? DiastolicBloodPressureRank { get; set; }
        [DataMember]
        public int? PulseRank { get; set; }
    }
}
