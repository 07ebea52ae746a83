namespace NorreDor.HealthSteward.ViewModels {
    using System;
    using System.Runtime.Serialization;

    public interface IOnlineRegisterRequestViewModel : IViewModel {
        /// <summary>
        /// None of these members has a validation attribute; DataMember alone marks each for
        /// serialization.
        /// </summary>
        [DataMember]
        DateTime ClinicDate { get; set; }

        [DataMember]
        int TimeSlot { get; set; }

        [DataMember]
        string DivisionCode { get; set; }

        [DataMember]
        string ClinicCode { get; set; }

        [DataMember]
        string DoctorCode { get; set; }

        [DataMember]
        string IdentityKey { get; set; }

        [DataMember]
        string IdNo { get; set; }

        [DataMember]
        string Name { get; set; }

        [DataMember]
        DateTime BirthDate { get; set; }

        [DataMember]
        string RowId { get; set; }
    }
}
