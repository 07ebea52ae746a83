/*
 * Wraps a list of organization hospital view models.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MatchOrganizationListResponseViewModel: ViewModelBase
    {
        [DataMember]
        public List<OrganizationHospitalViewModel> List { get; set; }
    }
}
