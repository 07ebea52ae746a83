// A stand-in for the Xamarin.Essentials package's DeviceInfo, DeviceDisplay and AppInfo, written for
// this project: the phone is an Android phone played by this machine, which names its own model,
// maker, host name and system version; the app's package and version are those of the program that
// runs it (the entry assembly).
using System;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Xamarin.Essentials
{
    public enum DeviceType
    {
        Unknown = 0,
        Physical = 1,
        Virtual = 2
    }

    public readonly struct DevicePlatform
    {
        private readonly string _Name;

        private DevicePlatform(string name)
        {
            _Name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public override string ToString()
        {
            return _Name ?? string.Empty;
        }
    }

    public readonly struct DeviceIdiom
    {
        private readonly string _Name;

        private DeviceIdiom(string name)
        {
            _Name = name;
        }

        public static DeviceIdiom Phone { get; } = new DeviceIdiom("Phone");

        public override string ToString()
        {
            return _Name ?? string.Empty;
        }
    }

    public static class DeviceInfo
    {
        public static string Model
        {
            get { return ReadMachineName("product_name"); }
        }

        public static string Manufacturer
        {
            get { return ReadMachineName("sys_vendor"); }
        }

        public static string Name
        {
            get { return Environment.MachineName; }
        }

        public static string VersionString
        {
            get { return Environment.OSVersion.Version.ToString(); }
        }

        public static DevicePlatform Platform
        {
            get { return DevicePlatform.Android; }
        }

        public static DeviceIdiom Idiom
        {
            get { return DeviceIdiom.Phone; }
        }

        /// <summary>
        /// Virtual: this machine plays the phone.
        /// </summary>
        public static DeviceType DeviceType
        {
            get { return DeviceType.Virtual; }
        }

        private static string ReadMachineName(string ByFileName)
        {
            var FilePath = Path.Combine("/sys/class/dmi/id", ByFileName);
            return File.Exists(FilePath) ? File.ReadAllText(FilePath).Trim() : "unknown";
        }
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// The stood-in phone's screen: 1080 x 1920 pixels at density 3 (360 x 640 device-independent units).
        /// </summary>
        public static DisplayInfo MainDisplayInfo
        {
            get { return new DisplayInfo(1080, 1920, 3); }
        }
    }

    public static class AppInfo
    {
        private static AssemblyName App
        {
            get { return (Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly).GetName(); }
        }

        public static string PackageName
        {
            get { return App.Name; }
        }

        /// <summary>
        /// Major.Minor.Build of the entry assembly's version.
        /// </summary>
        public static string VersionString
        {
            get { return App.Version.ToString(3); }
        }

        /// <summary>
        /// The revision of the entry assembly's version.
        /// </summary>
        public static string BuildString
        {
            get { return App.Version.Revision.ToString(CultureInfo.InvariantCulture); }
        }
    }
}
