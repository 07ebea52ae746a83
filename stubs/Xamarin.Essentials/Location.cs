// A stand-in for the Xamarin.Essentials package's Location, Geolocation, Geocoding and UnitConverters,
// written for this project. The phone's position is a setting: environment variable STEWARD_LOCATION
// as "latitude,longitude" (no fix when unset); the geocoder names that place's area from
// STEWARD_COUNTRY (default Taiwan) and finds any address there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class Placemark
    {
        public string AdminArea { get; set; }

        public string SubAdminArea { get; set; }
    }

    public static class Geolocation
    {
        /// <summary>
        /// The position in STEWARD_LOCATION, or null when it is unset.
        /// </summary>
        public static Task<Location> GetLastKnownLocationAsync()
        {
            return Task.FromResult(SettingLocation());
        }

        internal static Location SettingLocation()
        {
            var Setting = Environment.GetEnvironmentVariable("STEWARD_LOCATION");
            if (string.IsNullOrWhiteSpace(Setting))
            {
                return null;
            }
            var Parts = Setting.Split(',');
            return new Location(
                double.Parse(Parts[0].Trim(), CultureInfo.InvariantCulture),
                double.Parse(Parts[1].Trim(), CultureInfo.InvariantCulture));
        }
    }

    public static class Geocoding
    {
        /// <summary>
        /// One placemark whose areas (the phone's Android and iOS geocoders fill AdminArea and
        /// SubAdminArea) are STEWARD_COUNTRY, default Taiwan.
        /// </summary>
        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(Location location)
        {
            var Area = Environment.GetEnvironmentVariable("STEWARD_COUNTRY");
            if (string.IsNullOrWhiteSpace(Area))
            {
                Area = "Taiwan";
            }
            IEnumerable<Placemark> Result = new[] { new Placemark { AdminArea = Area, SubAdminArea = Area } };
            return Task.FromResult(Result);
        }

        /// <summary>
        /// The one place this geocoder knows, STEWARD_LOCATION; none when it is unset.
        /// </summary>
        public static Task<IEnumerable<Location>> GetLocationsAsync(string address)
        {
            var Place = Geolocation.SettingLocation();
            IEnumerable<Location> Result = Place == null ? Enumerable.Empty<Location>() : new[] { Place };
            return Task.FromResult(Result);
        }
    }

    public static class UnitConverters
    {
        private const double EarthRadiusInKilometers = 6371;

        /// <summary>
        /// Great-circle distance by the haversine formula.
        /// </summary>
        public static double CoordinatesToKilometers(double lat1, double lon1, double lat2, double lon2)
        {
            var DeltaLatitude = DegreesToRadians(lat2 - lat1);
            var DeltaLongitude = DegreesToRadians(lon2 - lon1);
            var Haversine = Math.Pow(Math.Sin(DeltaLatitude / 2), 2)
                + Math.Cos(DegreesToRadians(lat1)) * Math.Cos(DegreesToRadians(lat2)) * Math.Pow(Math.Sin(DeltaLongitude / 2), 2);
            return EarthRadiusInKilometers * 2 * Math.Asin(Math.Sqrt(Haversine));
        }

        private static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
