// A stand-in for the Xamarin.Essentials package's Connectivity, written for this project:
// the phone is taken to be on the Internet, through this machine's network interfaces.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown = 0,
        Internet = 4
    }

    public enum ConnectionProfile
    {
        Unknown = 0,
        Ethernet = 3,
        WiFi = 4
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access, IEnumerable<ConnectionProfile> connectionProfiles)
        {
            NetworkAccess = access;
            ConnectionProfiles = connectionProfiles;
        }

        public NetworkAccess NetworkAccess { get; }

        public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess
        {
            get { return NetworkAccess.Internet; }
        }

        /// <summary>
        /// The kinds of this machine's interfaces that are up, loopback left out.
        /// </summary>
        public static IEnumerable<ConnectionProfile> ConnectionProfiles
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(x => x.OperationalStatus == OperationalStatus.Up && x.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(x => x.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? ConnectionProfile.WiFi
                        : x.NetworkInterfaceType == NetworkInterfaceType.Ethernet ? ConnectionProfile.Ethernet
                        : ConnectionProfile.Unknown)
                    .Distinct()
                    .ToList();
            }
        }

        /// <summary>
        /// Never raised: the access stays Internet while the app runs.
        /// </summary>
        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
        {
            add { }
            remove { }
        }
    }
}
