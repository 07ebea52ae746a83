using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// The steps of one hour of the day.
    /// </summary>
    public class WalkBodyResponseViewModel : ViewModelBase
    {
        [DataMember]
        public int Hour { get; set; }
        [DataMember]
        public long TotalSteps { get; set; }
        /// <summary>
        /// The walk page's name for TotalSteps.
        /// </summary>
        public long Steps { get { return TotalSteps; } }
    }
}
