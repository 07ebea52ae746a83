/*
 * A request naming a platform string and a row id for a version-information lookup.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class VersionInformationRequestViewModel : ViewModelBase
    {
        [DataMember]
        public string Paltform { get; set; }

        [DataMember]
        public string RowId { get;set; }    
    }
}
