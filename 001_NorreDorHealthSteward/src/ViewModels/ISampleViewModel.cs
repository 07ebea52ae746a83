/*
 * Minimal IViewModel contract with one required, serialized integer property named MyProperty.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System.Runtime.Serialization;
    using DralaTix.Validation;

    public interface ISampleViewModel : IViewModel
    {
        [DataMember]
        [RequiredValidation]
        int MyProperty { get; set; }
    }
}
