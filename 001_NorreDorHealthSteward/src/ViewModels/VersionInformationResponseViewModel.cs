using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// One released version of the app: its number and date and, from the detail route, what it
    /// brought.
    /// </summary>
    public class VersionInformationResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string RowId { get; set; }

        [DataMember]
        public string AppVersion { get; set; }

        [DataMember]
        public DateTime ReleaseDate { get; set; }

        [DataMember]
        public string Content { get; set; }
    }
}
