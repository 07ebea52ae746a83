/*
 * A query for weather and air quality at one place and moment: the time of interest, the country,
 * and the coordinates.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 天氣與空氣品質的查詢: where and when.
    /// </summary>
    public class WeatherAirRequestViewModel : ViewModelBase, IWeatherAirRequestViewModel
    {
        [DataMember]
        public DateTime CurrentDateTime { get; set; }
        [DataMember]
        public string Country { get; set; }
        /// <summary>
        /// A double that cannot be null, so an unknown position is sent as 0 rather than as
        /// missing.
        /// </summary>
        [DataMember]
        public double Latitude { get; set; }
        [DataMember]
        public double Longitude { get; set; }
    }
}
