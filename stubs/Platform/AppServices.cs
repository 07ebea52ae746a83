// The platform head's services for the app's interfaces (App.cs), as the Android head would
// register them in DependencyService, done on this machine: files go to the app-data folder,
// pictures are scaled with SkiaSharp, the device is this machine, the step counter is a setting, a sign-in
// with Facebook, Google or LINE is cancelled (no identity provider here). It also does what the
// head does at start before the app runs: the app's logger, the current activity and the Bluetooth
// connector, and the OCR engine.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using DralaTix.Auth;
using NorreDor.HealthStewardApp;
using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms;

// As the Android head's start: ImplementorHelper also looks in the Android connector's and barcode
// factory's assemblies.
[assembly: DralaTix.ReferAssemblyName("Com.DralaTix.Bluetooth.Droid")]
[assembly: DralaTix.ReferAssemblyName("Com.DralaTix.Barcode.Droid")]

namespace HealthSteward.Platform
{
    public static partial class PlatformStandIn
    {
        static void RegisterAppServices()
        {
            NorreDor.HealthSteward.Logs.Logger = new NorreDor.HealthSteward.TextLogger();
            var Activity = new Android.App.Activity();
            DralaTix.Droid.Environments.CurrentActivity = Activity;
            DralaTix.Bluetooth.Le.Droid.BluetoothLeConnector.Initailize(Activity);
            App.TesseractApiInstance = new Tesseract.TesseractApi();
            DependencyService.Register<IFileManager, FileManager>();
            DependencyService.Register<IDeviceInfoManager, DeviceInfoManager>();
            DependencyService.Register<IFirebaseCrashlytics, FirebaseCrashlytics>();
            DependencyService.Register<IDroidPedometer, StepCounter>();
            DependencyService.Register<IPedometer, StepCounter>();
            DependencyService.Register<IAppHandler, AppHandler>();
            DependencyService.Register<IFacebookSignInManager, SignInManager>();
            DependencyService.Register<IGoogleSignInManager, SignInManager>();
            DependencyService.Register<ILINESignInManager, SignInManager>();
        }
    }

    /// <summary>
    /// Files under the app-data folder; opening one prints what the phone would open.
    /// </summary>
    public class FileManager : FileManagerBase
    {
        public override Task<string> WriteBytesAsync(string BySubDirectory, string ByFileName, byte[] ByFile)
        {
            string Folder = string.IsNullOrEmpty(BySubDirectory) ? FileSystem.AppDataDirectory : Path.Combine(FileSystem.AppDataDirectory, BySubDirectory);
            Directory.CreateDirectory(Folder);
            string FilePath = Path.Combine(Folder, ByFileName);
            File.WriteAllBytes(FilePath, ByFile);
            return Task.FromResult(FilePath);
        }

        public override Task OpenFileAsync(string ByFilePath)
        {
            Console.WriteLine("[open file] " + ByFilePath);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The picture scaled by ByPercentage (0.5 is half the width and height), as a JPEG of
        /// quality ByQuantity; null when the bytes are no picture.
        /// </summary>
        public override Task<byte[]> ThumbnailImage(byte[] ByFile, float ByPercentage, int ByQuantity)
        {
            using (var Original = SKBitmap.Decode(ByFile))
            {
                if (Original == null) { return Task.FromResult<byte[]>(null); }
                var Size = new SKImageInfo(Math.Max(1, (int)(Original.Width * ByPercentage)), Math.Max(1, (int)(Original.Height * ByPercentage)));
                using (var Scaled = Original.Resize(Size, SKFilterQuality.Medium))
                using (var Data = Scaled.Encode(SKEncodedImageFormat.Jpeg, ByQuantity))
                {
                    return Task.FromResult(Data.ToArray());
                }
            }
        }

        /// <summary>
        /// With SaveFile the thumbnail replaces the picture in its file.
        /// </summary>
        public override async Task<byte[]> ThumbnailImage(string ByFilePath, float ByPercentage, int ByQuantity, bool SaveFile)
        {
            var Result = await ThumbnailImage(File.ReadAllBytes(ByFilePath), ByPercentage, ByQuantity);
            if (SaveFile && Result != null) { File.WriteAllBytes(ByFilePath, Result); }
            return Result;
        }
    }

    /// <summary>
    /// This machine as the phone: a per-install identifier (device-id.txt in the app-data folder),
    /// its network addresses, the location in STEWARD_LOCATION (GPS is on when it is set) and the
    /// Bluetooth radio of stubs/Plugin.BLE.
    /// </summary>
    public class DeviceInfoManager : IDeviceInfoManager
    {
        public string Identifier
        {
            get
            {
                var FilePath = Path.Combine(FileSystem.AppDataDirectory, "device-id.txt");
                if (!File.Exists(FilePath)) { File.WriteAllText(FilePath, Guid.NewGuid().ToString()); }
                return File.ReadAllText(FilePath).Trim();
            }
        }

        public string[] IPAddress
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(x => x.OperationalStatus == OperationalStatus.Up)
                    .SelectMany(x => x.GetIPProperties().UnicastAddresses)
                    .Where(x => x.Address.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(x.Address))
                    .Select(x => x.Address.ToString())
                    .ToArray();
            }
        }

        [Obsolete]
        public bool GpsEnabled
        {
            get { return Geolocation.GetLastKnownLocationAsync().Result != null; }
        }

        public Task<BluetoothState> CheckBluetoothPermissionAsync()
        {
            return Task.FromResult(CrossBluetoothLE.Current.State);
        }

        public Task<Location> GetLastKnownLocationAsync()
        {
            return Geolocation.GetLastKnownLocationAsync();
        }

        public HttpClient GetHttpClient()
        {
            return new HttpClient();
        }

        public async Task<bool> CheckGpsEnabledAsync()
        {
            return await Geolocation.GetLastKnownLocationAsync() != null;
        }
    }

    /// <summary>
    /// No crash service reaches this machine: the user id is printed, and no report is ever queued.
    /// </summary>
    public class FirebaseCrashlytics : IFirebaseCrashlytics
    {
        public void SetUserId(string ById)
        {
            Console.WriteLine("[crashlytics] user " + ById);
        }

        public void SendUnsentReports()
        {
        }
    }

    /// <summary>
    /// The phone's step counter: today's steps are STEWARD_STEPS (0 when unset).
    /// </summary>
    public class StepCounter : IDroidPedometer, IPedometer
    {
        public long CurrentStep
        {
            get
            {
                long Steps;
                return long.TryParse(Environment.GetEnvironmentVariable("STEWARD_STEPS"), out Steps) ? Steps : 0;
            }
        }

        public Task<HealthKitStep> QueryAsync(DateTime ByStart, DateTime ByEnd)
        {
            return Task.FromResult(new HealthKitStep { LocalBeginDateTime = ByStart, LocalEndDateTime = ByEnd, RawBeginDateTime = ByStart.ToUniversalTime(), RawEndDateTime = ByEnd.ToUniversalTime(), Step = CurrentStep });
        }
    }

    /// <summary>
    /// No other app is installed on this phone: launching one prints its address and fails.
    /// </summary>
    public class AppHandler : IAppHandler
    {
        public Task<bool> LaunchAppAsync(string uri)
        {
            Console.WriteLine("[launch app] " + uri);
            return Task.FromResult(false);
        }
    }

    /// <summary>
    /// No identity provider (Facebook, Google, LINE) reaches this machine: a sign-in answers at
    /// once that it was cancelled, and no one is ever signed in.
    /// </summary>
    public class SignInManager : IFacebookSignInManager, IGoogleSignInManager, ILINESignInManager
    {
        public bool IsLoggedIn
        {
            get { return false; }
        }

        public event SignInCompletedEventHandler Completed;

        public void Login()
        {
            Completed?.Invoke(this, new SignInCompletedEventArgs(SignInStatus.Cancel, null, null));
        }

        public void Logout()
        {
        }
    }
}
