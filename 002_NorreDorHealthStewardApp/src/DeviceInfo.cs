/*
 * Exposes device, app and network facts as static read-only properties, mostly passed straight
 * through from Xamarin.Essentials and Xamarin.Forms. The static constructor resolves the
 * platform's IDeviceInfoManager and snapshots the network state. It then subscribes to
 * connectivity changes, so NetworkStatus and NetworkType track the latest event rather than being
 * queried on each read. The identifier and IP address come from the platform service and read
 * "(UNKNOW)" when it is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaTix;
using Xamarin.Essentials;

namespace NorreDor.HealthStewardApp
{
    public static class DeviceInfo
    {
        /// <summary>
        /// Resolved once through DependencyService in the static constructor; stays null when no
        /// platform implementation is registered, which the identifier and IP getters check for.
        /// </summary>
        private static IDeviceInfoManager _DeviceInfoManager;
        private static NetworkAccess _NetworkStatus;
        /// <summary>
        /// Comma-joined connection profile names, or null when there are no profiles or the initial
        /// read failed.
        /// </summary>
        private static string _NetworkType;
        public static string DeviceIdentifier
        {
            get { return _DeviceInfoManager == null ? "(UNKNOW)" : _DeviceInfoManager.Identifier; }
        }

        public static string DeviceModel
        {
            get { return Xamarin.Essentials.DeviceInfo.Model; }
        }

        public static string DeviceManufacturer
        {
            get { return Xamarin.Essentials.DeviceInfo.Manufacturer; }
        }

        public static string DeviceName
        {
            get { return Xamarin.Essentials.DeviceInfo.Name; }
        }

        public static string DeviceVersionString
        {
            get { return Xamarin.Essentials.DeviceInfo.VersionString; }
        }

        public static string DevicePlatform
        {
            get
            {
                // Xamarin.Forms reports the platform when Forms is running; an empty value falls
                // back to the Essentials platform name.
                var _RuntimePlatform = Xamarin.Forms.Device.RuntimePlatform;
                if (string.IsNullOrEmpty(_RuntimePlatform))
                    _RuntimePlatform = Xamarin.Essentials.DeviceInfo.Platform.ToString();

                return _RuntimePlatform;
            }
        }

        public static RuntimePlatformType DevicePlatformType
        {
            get
            {
                var _RuntimePlatformType = RuntimePlatformType.UNKNOWN;
                var _PlatformString = Xamarin.Forms.Device.RuntimePlatform;
                if (!string.IsNullOrEmpty(_PlatformString))
                {
                    // Enum.TryParse here is case-sensitive, so a RuntimePlatform string maps only
                    // to an enum member with exactly the same spelling; anything else, or an empty
                    // string, yields UNKNOWN.
                    if (!Enum.TryParse(_PlatformString, out _RuntimePlatformType))
                        _RuntimePlatformType = RuntimePlatformType.UNKNOWN;
                }

                return _RuntimePlatformType;
            }
        }

        public static string DeviceIdiom
        {
            get { return Xamarin.Essentials.DeviceInfo.Idiom.ToString(); }
        }

        public static string DeviceType
        {
            get { return Xamarin.Essentials.DeviceInfo.DeviceType.ToString(); }
        }

        public static string AppPackageName
        {
            get { return Xamarin.Essentials.AppInfo.PackageName; }
        }

        public static string AppVersion
        {
            get { return Xamarin.Essentials.AppInfo.VersionString; }
        }

        public static string AppBuildVersion
        {
            get { return Xamarin.Essentials.AppInfo.BuildString; }
        }

        public static string NetworkStatus
        {
            // Reads the cached value, so it reflects the last connectivity event or the startup
            // snapshot, not a live query.
            get { return _NetworkStatus.ToString(); }
        }

        public static string NetworkType
        {
            get { return _NetworkType; }
        }

        public static string IPAddress
        {
            get
            {
                if (_DeviceInfoManager == null) return "(UNKNOW)";

                var _IPs = _DeviceInfoManager.IPAddress;
                // A null or empty array reads as "(UNKNOW)"; otherwise, for example, two addresses
                // come back as "a,b".
                if (_IPs == null || _IPs.Length == 0) return "(UNKNOW)";

                return string.Join(",", _DeviceInfoManager.IPAddress);
            }
        }

        static DeviceInfo()
        {
            _DeviceInfoManager = Xamarin.Forms.DependencyService.Get<IDeviceInfoManager>();

            // If a Connectivity call throws, the exception is swallowed. Whatever was assigned
            // before the throw stays, the remaining fields keep their defaults, and no change
            // handler is attached.
            try
            {
                _NetworkStatus = Connectivity.NetworkAccess;
                _NetworkType = GetNetworkTypeString(Connectivity.ConnectionProfiles);
                Connectivity.ConnectivityChanged += OnConnectivityChanged;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns null rather than an empty string for a null or empty profile sequence, so
        /// callers can tell "no connection profiles" apart from a value.
        /// </summary>
        private static string GetNetworkTypeString(IEnumerable<ConnectionProfile> ByEnumerable)
        {
            if (ByEnumerable != null && ByEnumerable.Any())
                return string.Join(",", ByEnumerable.Select(x => x.ToString()));

            return null;
        }

        /// <summary>
        /// Both fields are overwritten from the event, so a later event fully replaces an earlier
        /// one.
        /// </summary>
        private static void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            _NetworkType = GetNetworkTypeString(e.ConnectionProfiles);
            _NetworkStatus = e.NetworkAccess;
        }
    }
}
