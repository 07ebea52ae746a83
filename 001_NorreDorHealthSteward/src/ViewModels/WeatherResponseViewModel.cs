/*
 * One forecast period between BeginDateTime and EndDateTime. The readings are doubles, while the
 * weather code and the wind are given as text.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 天氣預報: one forecast period. Wx is the weather code that picks the picture.
    /// </summary>
    public class WeatherResponseViewModel : ViewModelBase
    {
        [DataMember]
        public DateTime BeginDateTime { get; set; }
        [DataMember]
        public DateTime EndDateTime { get; set; }
        [DataMember]
        public string Wx { get; set; }
        [DataMember]
        public double Temperature { get; set; }
        [DataMember]
        public double MinTemperature { get; set; }
        [DataMember]
        public double MaxTemperature { get; set; }
        /// <summary>
        /// Humidity and Rain are plain doubles with no unit recorded here, so their scale is
        /// whatever the sender uses.
        /// </summary>
        [DataMember]
        public double Humidity { get; set; }
        [DataMember]
        public double Rain { get; set; }
        [DataMember]
        public string WindDirection { get; set; }
        /// <summary>
        /// Text rather than a number, so it is shown as it was received.
        /// </summary>
        [DataMember]
        public string WindLevel { get; set; }
    }
}
