/*
 * Serializable contract naming a RowId, clinic code, clinic date and time slot; it extends
 * IViewModel and declares no validation attributes.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System;
    using System.Runtime.Serialization;

    public interface IRegisterClinicStatusRequestViewModel : IViewModel {
        [DataMember]
        string RowId { get; set; }

        [DataMember]
        string ClinicCode { get; set; }

        [DataMember]
        DateTime ClinicDate { get; set; }

        [DataMember]
        int TimeSlot { get; set; }
    }
}
