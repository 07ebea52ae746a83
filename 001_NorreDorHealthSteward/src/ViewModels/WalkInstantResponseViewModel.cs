using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 當日步數: the goal, the body data for distance and calories, and the steps per hour.
    /// </summary>
    public class WalkInstantResponseViewModel : ViewModelBase, IWalkInstantResponseViewModel
    {
        [DataMember]
        public long Goal { get; set; }
        [DataMember]
        public long Current { get; set; }
        [DataMember]
        public double Height { get; set; }
        [DataMember]
        public double Weight { get; set; }
        [DataMember]
        public List<WalkBodyResponseViewModel> InstantList { get; set; }
    }
}
