/*
 * Serializable contract with a phone number and an IdNo string, extending IViewModel without
 * validation.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System.Runtime.Serialization;

    public interface ISendMessageRequestViewModel : IViewModel {
        [DataMember]
        string PhoneNumber { get; set; }

        [DataMember]
        string IdNo { get; set; }
    }
}
