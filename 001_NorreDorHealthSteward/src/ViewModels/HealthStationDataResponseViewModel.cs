/*
 * Extends the health station item fields with a category, usable cards, open days, an opening-time
 * string, optional coordinates and a telephone number.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class HealthStationDataResponseViewModel : HealthStationItemResponseViewModel
    {
        [DataMember]
        public HealthStationCategory Category { get; set; }
        [DataMember]
        public HealthStationUsableCard Cards { get; set; }
        [DataMember]
        public HealthStationOpenDay OpenDay { get; set; }
        [DataMember]
        public string OpenTime { get; set; }
        /// <summary>
        /// Longitude and Latitude are nullable decimals, so a station without coordinates carries
        /// null rather than zero.
        /// </summary>
        [DataMember]
        public decimal? Longitude { get; set; }
        [DataMember]
        public decimal? Latitude { get; set; }
        [DataMember]
        public string Telephone { get; set; }
    }
}
