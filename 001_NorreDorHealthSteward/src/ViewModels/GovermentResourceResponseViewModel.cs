/*
 * Describes one government resource: a RowId, a GovermentResourceCategory value, a name, a
 * description and two URL strings.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class GovermentResourceResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string RowId { get; set; }

        [DataMember]
        public GovermentResourceCategory Category { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Url { get; set; }
        /// <summary>
        /// A separate second link string, and nothing here requires either URL to be set.
        /// </summary>
        [DataMember]
        public string Url2 { get; set; }
    }
}
