/*
 * Serializable contract pairing a RowId with a DivisionCode, extending IViewModel without
 * validation attributes.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System.Runtime.Serialization;

    public interface IRegisterClinicInfoRequestViewModel : IViewModel {
        [DataMember]
        string RowId { get; set; }

        [DataMember]
        string DivisionCode { get; set; }
    }
}
