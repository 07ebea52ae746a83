/*
 * Combines IViewModel and IInstantRequestViewModel and adds one serialized RowId string.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System.Runtime.Serialization;

    public interface ISleepInstantRequestViewModel : IViewModel, IInstantRequestViewModel {
        [DataMember]
        string RowId { get; set; }
    }
}
