/*
 * Serializable trend query contract extending IViewModel; the interval type and both search dates
 * are marked required, the rest are optional.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System;
    using System.Runtime.Serialization;
    using DralaTix.Validation;

    public interface IRecordTrendRequestViewModel : IViewModel {

        /// <summary>
        /// EnumPaireValidation is given DateIntervalType, the same enum as the property it marks.
        /// </summary>
        [DataMember]
        [RequiredValidation]
        [EnumPaireValidation(typeof(DateIntervalType))]
        DateIntervalType DateInterval { get; set; }

        [DataMember]
        [RequiredValidation]
        DateTime SearchBeginDate { get; set; }

        [DataMember]
        [RequiredValidation]
        DateTime SearchEndDate { get; set; }

        [DataMember]
        string HospitalPatientRowId { get; set; }

        /// <summary>
        /// CurrentPage is optional here, unlike the required CurrentPage of the not-matched list
        /// contract.
        /// </summary>
        [DataMember]
        int CurrentPage { get; set; }

        [DataMember]
        string DeviceId { get; set; }
    }
}
