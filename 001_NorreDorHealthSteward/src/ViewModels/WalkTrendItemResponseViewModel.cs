using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// One day of the step trend: its total against the goal.
    /// </summary>
    public class WalkTrendItemResponseViewModel : ViewModelBase
    {
        [DataMember]
        public DateTime Date { get; set; }
        [DataMember]
        public int Total { get; set; }
        [DataMember]
        public int Goal { get; set; }
        [DataMember]
        public WalkResult Result { get; set; }
    }
}
