/*
 * Pairs a month number with a count; neither value is range-checked.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class DataCountResponseViewModel : ViewModelBase
    {
        [DataMember]
        public int Month { get; set; }
        [DataMember]
        public int Count { get; set; }
    }
}
