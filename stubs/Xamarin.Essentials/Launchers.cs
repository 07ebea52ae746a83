// A stand-in for the Xamarin.Essentials package's Launcher, Browser, Map, PhoneDialer and Share (with its FeatureNotSupportedException),
// written for this project: the phone would hand these to other apps; here each prints to standard
// output what it would open.
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }

    public enum NavigationMode
    {
        None = 0,
        Driving = 3
    }

    public class MapLaunchOptions
    {
        public NavigationMode NavigationMode { get; set; }
    }

    public class ShareTextRequest
    {
        public string Title { get; set; }

        public string Subject { get; set; }

        public string Text { get; set; }

        public string Uri { get; set; }
    }

    public static class Launcher
    {
        public static Task OpenAsync(string uri)
        {
            Console.WriteLine("[Launcher] open " + uri);
            return Task.CompletedTask;
        }

        public static Task OpenAsync(Uri uri)
        {
            return OpenAsync(uri.ToString());
        }
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri)
        {
            return OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
        }

        public static Task OpenAsync(Uri uri)
        {
            return OpenAsync(uri.ToString(), BrowserLaunchMode.SystemPreferred);
        }

        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine("[Browser] open " + uri + " (" + launchMode + ")");
            return Task.CompletedTask;
        }
    }

    public static class Map
    {
        public static Task OpenAsync(Location location, MapLaunchOptions options)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[Map] open {0},{1} ({2})", location.Latitude, location.Longitude, options.NavigationMode));
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// What the phone throws for a feature it lacks; the app's dialer callers catch it.
    /// </summary>
    public class FeatureNotSupportedException : NotSupportedException
    {
    }

    public static class PhoneDialer
    {
        /// <summary>
        /// With no number there is nothing to dial, as the app's callers expect.
        /// </summary>
        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
            {
                throw new ArgumentNullException(nameof(number));
            }
            Console.WriteLine("[PhoneDialer] dial " + number);
        }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            Console.WriteLine("[Share] " + request.Title + " | " + request.Subject + " | " + request.Text + " | " + request.Uri);
            return Task.CompletedTask;
        }
    }
}
