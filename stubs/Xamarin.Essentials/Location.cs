// A stand-in for the Xamarin.Essentials package's Location, Geolocation, Geocoding and UnitConverters,
// written for this project. The phone's position is a setting: environment variable STEWARD_LOCATION
// as "latitude,longitude" (no fix when unset); the geocoder knows the places of the JSON file named
// by STEWARD_PLACES (default places.json beside the program): [{"Address", "Latitude", "Longitude",
// "AdminArea", "SubAdminArea"}].
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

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
        /// The areas (the phone's Android and iOS geocoders fill AdminArea and SubAdminArea) of the
        /// known place nearest to the location; none when no place is known.
        /// </summary>
        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(Location location)
        {
            IEnumerable<Placemark> Result = Places()
                .OrderBy(x => UnitConverters.CoordinatesToKilometers(location.Latitude, location.Longitude, (double)x["Latitude"], (double)x["Longitude"]))
                .Take(1).Select(x => new Placemark { AdminArea = (string)x["AdminArea"], SubAdminArea = (string)x["SubAdminArea"] }).ToList();
            return Task.FromResult(Result);
        }

        /// <summary>
        /// The position of the known place of that address; null for an address it does not know.
        /// </summary>
        public static Task<IEnumerable<Location>> GetLocationsAsync(string address)
        {
            IEnumerable<Location> Result = Places().Where(x => (string)x["Address"] == address)
                .Select(x => new Location((double)x["Latitude"], (double)x["Longitude"])).ToList();
            return Task.FromResult(Result.Any() ? Result : null);
        }

        private static IEnumerable<JObject> Places()
        {
            var Setting = Environment.GetEnvironmentVariable("STEWARD_PLACES");
            if (string.IsNullOrWhiteSpace(Setting))
            {
                Setting = Path.Combine(AppContext.BaseDirectory, "places.json");
            }
            return File.Exists(Setting) ? JArray.Parse(File.ReadAllText(Setting)).Children<JObject>() : Enumerable.Empty<JObject>();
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
