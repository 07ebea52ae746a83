using NorreDor.HealthSteward.Converters;
using System.Runtime.Serialization;
using DralaTix.Converter;
using DralaTix.Helper;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// Property names are the serialized names, so renaming Paltform changes what the server
    /// receives.
    /// </summary>
    public class VersionInformationRequestViewModel : ViewModelBase
    {
        [DataMember]
        public string Paltform { get; set; }

        [DataMember]
        public string RowId { get;set; }    
    }
}
