/*
 * Serializable contract giving a current date-time, a country string and double latitude and
 * longitude; it extends IViewModel without validation attributes.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System;
    using System.Runtime.Serialization;

    public interface IWeatherAirRequestViewModel : IViewModel {
        [DataMember]
        DateTime CurrentDateTime { get; set; }

        [DataMember]
        string Country { get; set; }

        [DataMember]
        double Latitude { get; set; }

        [DataMember]
        double Longitude { get; set; }
    }
}
