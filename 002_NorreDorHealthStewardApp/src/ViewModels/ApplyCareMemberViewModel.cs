using System.Runtime.Serialization;
using System.Collections.Generic;
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// The care-member application being filled in, with the statement to agree to, the names of
    /// the chosen hospital and organization and the relations to pick the contact person's from.
    /// </summary>
    public class ApplyCareMemberViewModel : CareMemberApplyRequestViewModel
    {
        [DataMember]
        public string Statement { get; set; }
        [DataMember]
        public string HospitalName { get; set; }
        [DataMember]
        public string OrganizationName { get; set; }
        [DataMember]
        public List<string> Relations { get; set; }
    }

    /// <summary>
    /// The progress of an application, and whether the member agrees to exchange data with the
    /// organization.
    /// </summary>
    public class ApplyCareMemberProgressViewModel : ApplyCareMemberProgressResponseViewModel
    {
        public bool AgreeOrganizationSwitch { get; set; }
    }
}
