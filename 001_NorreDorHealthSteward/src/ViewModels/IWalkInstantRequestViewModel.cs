/*
 * Combines IViewModel and IInstantRequestViewModel, adding a serialized HospitalPatientRowId
 * string.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System.Runtime.Serialization;

    public interface IWalkInstantRequestViewModel : IViewModel, IInstantRequestViewModel {
        [DataMember]
        string HospitalPatientRowId { get; set; }
    }
}
