/*
 * Upload contract for a batch of StepCounterRequestViewModel entries plus a device id and
 * platform; it does not derive from IViewModel.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using DralaTix;
    using DralaTix.Validation;

    public interface IStepCounterAddRequestViewModel {
        [DataMember]
        [RequiredValidation]
        List<StepCounterRequestViewModel> List { get; set; }

        [DataMember]
        [RequiredValidation]
        string DeviceId { get; set; }

        /// <summary>
        /// Platform is the only member here without RequiredValidation.
        /// </summary>
        [DataMember]
        RuntimePlatformType Platform { get; set; }
    }
}
