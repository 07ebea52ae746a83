/*
 * Response contract extending IInstantRecordResponseViewModel with a long goal and current count,
 * double height and weight, and a body list.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    public interface IWalkInstantResponseViewModel : IInstantRecordResponseViewModel {
        [DataMember]
        long Goal { get; set; }

        [DataMember]
        long Current { get; set; }

        [DataMember]
        double Height { get; set; }

        [DataMember]
        double Weight { get; set; }

        /// <summary>
        /// InstantList holds WalkBodyResponseViewModel entries and carries no validation attribute.
        /// </summary>
        [DataMember]
        List<WalkBodyResponseViewModel> InstantList { get; set; }
    }
}
