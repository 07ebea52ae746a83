/*
 * Holds one organization match: the match RowId, organization name, contact person and phone,
 * email, city, address fields and a service telephone.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MatchOrganizationResponseViewModel: ViewModelBase
    {
        [DataMember]
        public string MatchRowId { get; set; }

        [DataMember]
        public string OrgName { get; set; }

        [DataMember]
        public string CONTACTUSER { get; set; }

        [DataMember]
        public string CONTACTPHONE { get; set; }

        [DataMember]
        public string ORGEMAIL { get; set; }

        [DataMember]
        public string ORGCITY { get; set; }

        /// <summary>
        /// ORGADDR and OrgAddress are two separate address properties, and nothing here keeps them
        /// in sync.
        /// </summary>
        [DataMember]
        public string ORGADDR { get; set; }

        [DataMember]
        public string OrgAddress { get; set; }

        [DataMember]
        public string ServiceTel { get; set; }
    }

}
