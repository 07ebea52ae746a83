/*
 * Serializable contract for one step entry: a date, a date-time, a long step total and an Uploaded
 * flag, all marked required.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System;
    using System.Runtime.Serialization;
    using DralaTix.Validation;

    public interface IStepCounterRequestViewModel {

        /// <summary>
        /// WriteDate and WriteDateTime are separate DateTime members, and both are required.
        /// </summary>
        [DataMember]
        [RequiredValidation]
        DateTime WriteDate { get; set; }

        [DataMember]
        [RequiredValidation]
        DateTime WriteDateTime { get; set; }

        [DataMember]
        [RequiredValidation]
        long Step { get; set; }

        [DataMember]
        [RequiredValidation]
        bool Uploaded { get; set; }
    }
}
