/*
 * IViewModel contract carrying only a RowId, marked for serialization and RequiredValidation.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System.Runtime.Serialization;
    using DralaTix.Validation;

    public interface ISleepDeleteRequestViewModel : IViewModel {
        [DataMember]
        [RequiredValidation]
        string RowId { get; set; }
    }
}
