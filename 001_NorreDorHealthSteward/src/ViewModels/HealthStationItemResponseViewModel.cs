/*
 * Holds the basic health station fields: name, address, service items, RowId and LocationId. The
 * full station data view model extends this class.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class HealthStationItemResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public string ServiceItems { get; set; }
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public string LocationId { get; set; }
    }
}
