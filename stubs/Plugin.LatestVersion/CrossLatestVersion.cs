// A stand-in for the Xam.Plugin.LatestVersion package, written for this project. No app store is
// reached: the store's version is a setting, environment variable STEWARD_STORE_VERSION, by default
// the app's own version as the app reports it (Xamarin.Essentials AppInfo.VersionString); opening the
// store prints what it would open.
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Plugin.LatestVersion
{
    public static class CrossLatestVersion
    {
        public static LatestVersionImplementation Current { get; } = new LatestVersionImplementation();
    }

    public class LatestVersionImplementation
    {
        public Task<bool> IsUsingLatestVersion()
        {
            var Installed = AppInfo.VersionString;
            var Store = Environment.GetEnvironmentVariable("STEWARD_STORE_VERSION");
            if (string.IsNullOrWhiteSpace(Store))
            {
                Store = Installed;
            }
            return Task.FromResult(Version.Parse(Store.Trim()) <= Version.Parse(Installed));
        }

        public Task OpenAppInStore()
        {
            Console.WriteLine("[Store] open https://play.google.com/store/apps/details?id=" + AppInfo.PackageName);
            return Task.CompletedTask;
        }
    }
}
