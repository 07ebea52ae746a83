/*
 * Gives pages the GPS state, a last known location, an area name and map navigation by wrapping a
 * platform IDeviceInfoManager taken from DependencyService. The location is cached in static
 * fields shared by every caller and fetched again at most once per five minutes, and GetCountry
 * reverse-geocodes that cached value. Distance is handed to UnitConverters, and navigation hands a
 * maps URL to the platform launcher.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    #region LocationManager

    public static class LocationManager
    {
        #region Property

        private static TimeSpan _Timeout;
        private static DateTime _PreLocationDateTime;
        private static Location _PreLocation;
        private static IDeviceInfoManager _DeviceInfoManager;

        #endregion

        #region Constructor

        /// <summary>
        /// Runs once before the first member is used, so the device manager is resolved a single
        /// time; starting with a null cached location makes the first lookup always fetch.
        /// </summary>
        static LocationManager()
        {
            _DeviceInfoManager = DependencyService.Get<IDeviceInfoManager>();
            _Timeout = TimeSpan.FromSeconds(10);
            _PreLocation = null;
            _PreLocationDateTime = DateTime.MinValue;
        }

        #endregion

        #region Method

        public static async Task<Boolean> CheckGpsEnabledAsync()
        {
            return await _DeviceInfoManager.CheckGpsEnabledAsync();
        }

        public static async Task<Location> GetLastKnownLocationAsync()
        {
            var zResult = true;
            // With GPS off the caller gets null, and the cache and its timestamp are left as they
            // were.
            if (!await CheckGpsEnabledAsync()) { return null; }
            if (_PreLocation != null)
            {
                // The cache is refreshed only when it is older than five minutes: if it was
                // fetched at minute 0, a call at minute 4 gets the cached value, a call at minute
                // 6 fetches again, and a call at exactly minute 5 still reuses it.
                zResult = (DateTime.Now - _PreLocationDateTime).TotalMinutes > 5;
            }

            if (zResult)
            {
                // If the device returns null, the cache holds null, so the next call fetches again
                // whatever the timestamp says.
                _PreLocation = await _DeviceInfoManager.GetLastKnownLocationAsync();
                _PreLocationDateTime = DateTime.Now;
            }
            return _PreLocation;
        }

        public static void NavigationByNative(Location ByStartLocation, Location ByEndLocation)
        {
            var zFormat = "http://maps.google.com/?daddr={0},{1}&saddr={2},{3}";
            if (Device.RuntimePlatform == "iOS")
            {
                zFormat = "http://maps.apple.com/?daddr={0},{1}&saddr={2},{3}";
            }
            var ClientLatitude = ByStartLocation.Latitude;
            var ClientLongitude = ByStartLocation.Longitude;
            var ProviderLatitude = ByEndLocation.Latitude;
            var ProviderLongitude = ByEndLocation.Longitude;
            // The end location fills daddr and the start fills saddr; the launch task is not
            // awaited, so the method returns without waiting for the launch.
            Launcher.OpenAsync(new Uri(String.Format(zFormat, ProviderLatitude, ProviderLongitude, ClientLatitude, ClientLongitude)));
        }

        public static async Task<String> GetCountry()
        {
            var Location = await GetLastKnownLocationAsync();
            if (Location == null) { return null; }
            return await GetCountry(Location);
        }

        public static async Task<String> GetCountry(Location ByLocation)
        {
            Logs.LogOfTraceAsync("LocationManager", "GetPlacemarksAsync", "1", new { Lat = ByLocation.Latitude, Lon = ByLocation.Longitude });
            var Placemarks = await Geocoding.GetPlacemarksAsync(ByLocation);
            var Placemark = Placemarks?.FirstOrDefault();
            // Logs whether any placemark came back, and the area field this platform will return,
            // or (NULL) when none did.
            Logs.LogOfTraceAsync("LocationManager", "GetPlacemarksAsync", "2", new { Lat = ByLocation.Latitude, Lon = ByLocation.Longitude, IsHave = (Placemarks != null && Placemarks.Any()), AdminArea = Placemark != null ? (Device.RuntimePlatform == "iOS" ? Placemark.SubAdminArea : Placemark.AdminArea) : "(NULL)" });
            if (Placemark == null) { return null; }
            // iOS returns SubAdminArea and other platforms return AdminArea; the trace line above
            // mirrors this same choice.
            if (Device.RuntimePlatform == "iOS")
            {
                return Placemark.SubAdminArea;
            }
            else
            {
                return Placemark.AdminArea;
            }
        }

        public static Double CalculateDistanceInKilometers(Location ByLocation, Location ByLocation2)
        {
            var zLatitude1 = ByLocation.Latitude;
            var zLongitude1 = ByLocation.Longitude;
            var zLatitude2 = ByLocation2.Latitude;
            var zLongitude2 = ByLocation2.Longitude;

            return UnitConverters.CoordinatesToKilometers(zLatitude1, zLongitude1, zLatitude2, zLongitude2);
        }
        #endregion
    }

    #endregion
}
