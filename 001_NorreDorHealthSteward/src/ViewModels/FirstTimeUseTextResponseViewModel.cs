/*
 * Carries two texts, the privacy policy content and the save-in-cloud content, each next to its
 * own RowId string.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class FirstTimeUseTextResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string PrivacyPolicyRowId { get; set; }
        [DataMember]
        public string PrivacyPolicyContent { get; set; }
        [DataMember]
        public string SaveInCloudRowId { get; set; }
        [DataMember]
        public string SaveInCloudContent { get; set; }
    }
}
