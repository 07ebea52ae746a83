/*
 * Extends the cloud-data authorization request with one added string, SaveInCloudContent.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class CloudDataAuthResponseViewModel : CloudDataAuthRequestViewModel
    {
        [DataMember]
        public string SaveInCloudContent { get; set; }        
    }

    
}
