/*
 * Serializable contract for a paged query: page number, page size and an address area string, each
 * marked DataMember and RequiredValidation.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System.Runtime.Serialization;
    using DralaTix.Validation;

    public interface INotMatchedListRequestViewModel {

        [DataMember]
        [RequiredValidation]
        int CurrentPage { get; set; }

        [DataMember]
        [RequiredValidation]
        int PageSize { get; set; }

        [DataMember]
        [RequiredValidation]
        string AddressArea { get; set; }
    }
}
