/*
 * Gathers app-wide static helpers and shared state: device and encryption key slots, the SQLite
 * table lists, screen and font scaling, date and time text, image loading, photo capture,
 * permission checks, peripheral lookups and chart axis building. The static constructor fills the
 * two table lists first, which InitializeCache (shared tables) and InitializeUserCache (per-user
 * tables) then walk to create tables. GetPrivacyPolicy keeps its result in a static field, so the
 * service is called again only until one OK reply is stored. The image helpers wrap bytes in
 * ImageSource.FromStream factories that hand out a fresh MemoryStream on each call.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;
using Plugin.FirebasePushNotification;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using DralaTix.Net;
using DralaTix;
using Xamarin.Forms;


namespace NorreDor.HealthStewardApp
{
    public static class Globals
    {
        public static string FacebookSignature { get; set; }
		public static bool DebugMode
		{
			get
			{
				// Debug mode is true only while a debugger is attached to the process, not by
				// build configuration.
				var Result = Debugger.IsAttached;
				return Result;
			}
		}
        public static string NotificationToken
        {
            get
            {
                // Read straight from the Firebase push plugin each time, so it reflects whatever
                // token the plugin currently holds.
                return CrossFirebasePushNotification.Current.Token;
            }
        }
        /// <summary>
        /// Key false lists tables for the shared cache database and key true lists tables for the
        /// per-user database; both lists are filled once in the static constructor.
        /// </summary>
        private static Dictionary<bool, List<Type>> _SqliteModelTypes;
        public static byte[] DevicePublicKey { get; set; }
        public static byte[] DevicePrivateKey { get; set; }
        public static byte[] AesKey { get; set; }
        public static HomePage HomePage { get; set; }
        public static Action<bool> ScreenLock { get; set; }
        public static bool RequestAuthorizationToShare { get; set; }
        /// <summary>
        /// Cached privacy policy; stays null until a call to GetPrivacyPolicy gets an OK response.
        /// </summary>
        private static PrivacyPolicyResponseViewModel _PrivacyPolicyResponseViewModel;
        static Globals()
        {
            // Both keys are added before any lookup, so indexing with true or false in the
            // initializers cannot throw KeyNotFoundException.
            _SqliteModelTypes = new Dictionary<bool, List<Type>>();
            _SqliteModelTypes.Add(true, new List<Type>());
            _SqliteModelTypes.Add(false, new List<Type>());
            _SqliteModelTypes[false].Add(typeof(Address));
            _SqliteModelTypes[false].Add(typeof(ComStepCounterMaster));
            _SqliteModelTypes[false].Add(typeof(EnvironmentVariable));
            _SqliteModelTypes[false].Add(typeof(BascZipCodeVillage));
            _SqliteModelTypes[false].Add(typeof(ComFoodCategoryMaster));
            _SqliteModelTypes[false].Add(typeof(ComFoodMaster));
            _SqliteModelTypes[true].Add(typeof(AppBloodGlucoseRecord));
            _SqliteModelTypes[true].Add(typeof(AppBloodPressureRecord));
            _SqliteModelTypes[true].Add(typeof(AppBmiRecord));
            _SqliteModelTypes[true].Add(typeof(AppBodyTemperatureRecord));
            _SqliteModelTypes[true].Add(typeof(AppNewsTagSearchRecord));
            _SqliteModelTypes[true].Add(typeof(ComMemberGoalMaster));
            _SqliteModelTypes[true].Add(typeof(ComMemberWalkBody));
            _SqliteModelTypes[true].Add(typeof(ComMemberWalkHead));
            _SqliteModelTypes[true].Add(typeof(ComMemberGoalMaster));
            _SqliteModelTypes[true].Add(typeof(ComPeripheralDownloadRecord));
            _SqliteModelTypes[true].Add(typeof(ComPeripheralPairedRecord));
        }
        public static double GetScaleLengthSize(double ByValue)
        {
            // Uses DeviceIndependentPixelMode.PlatformPriority when no mode is given.
            return GetScaleLengthSize(ByValue, DeviceIndependentPixelMode.PlatformPriority);
        }
        public static double GetScaleLengthSize(double ByValue, DeviceIndependentPixelMode ByPixelMode)
        {
            // The value is taken as dp and converted back to dp under the chosen pixel mode, which
            // applies that mode's scaling.
            var Maintrice = new DimensionMetrics(ByValue, DimensionMetricsUnit.Dp);
            return Maintrice.ToDp(ByPixelMode);
        }
        public static double GetScaleFontSize(double ByValue)
        {
            // Defaults to the Forms scale mode.
            return GetScaleFontSize(ByValue, ScaleIndependentPixelMode.Forms);
        }
        public static double GetScaleFontSize(double ByValue, ScaleIndependentPixelMode ByPixelMode)
        {
            // The value is taken as sp and converted to sp under the chosen mode; the obsolete
            // GetScaleSize overloads below do exactly the same.
            DimensionMetrics Maintrice = new DimensionMetrics(ByValue, DimensionMetricsUnit.Sp);
            return Maintrice.ToSp(ByPixelMode);
        }
        [Obsolete("請改用 GetScaleFontSize()")]
        public static double GetScaleSize(double ByValue)
        {
            return GetScaleSize(ByValue, ScaleIndependentPixelMode.Forms);
        }
        [Obsolete("請改用 GetScaleFontSize()")]
        public static double GetScaleSize(double ByValue, ScaleIndependentPixelMode ByPixelMode)
        {
            DimensionMetrics Maintrice = new DimensionMetrics(ByValue, DimensionMetricsUnit.Sp);
            return Maintrice.ToSp(ByPixelMode);
        }
        public static string GetWeekText(DateTime ByDate)
        {
            // Maps each DayOfWeek to a single Chinese weekday character, with Sunday at the end; a
            // value outside the enum gives an empty string.
            switch (ByDate.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return "一";
                case DayOfWeek.Tuesday:
                    return "二";
                case DayOfWeek.Wednesday:
                    return "三";
                case DayOfWeek.Thursday:
                    return "四";
                case DayOfWeek.Friday:
                    return "五";
                case DayOfWeek.Saturday:
                    return "六";
                case DayOfWeek.Sunday:
                    return "日";
                default:
                    return String.Empty;
            }
        }
        public static string GetWebSiteUrl()
        {
            // The host is a fixed literal, so callers get the same base address every time.
            string Result = "http://steward.example";
            if (String.IsNullOrEmpty(Result))
            {
                throw new InvalidOperationException("未指定網站主機位置");
            }
            return Result;
        }
        /// <summary>
        /// 初始化系統內部資料庫
        /// </summary>
        public static async void InitializeCache()
        {
            try
            {
                // Opens the shared (not per-user) connection, and the using block disposes it
                // after every table in the false list has been created.
                using (SQLiteConnector DbConnector = new SQLiteConnector())
                {
                    foreach (Type LoopModel in _SqliteModelTypes[false])
                    {
                        await DbConnector.CreateTable(LoopModel);
                    }
                }
            }
            catch (Exception Exception)
            {
                // Async void cannot pass errors to a caller, so any failure while creating tables
                // is logged here and then swallowed.
                Logs.LogOfExceptionAsync(Exception, false);
            }
        }
        /// <summary>
        /// 初始化使用者專用的資料庫(確保每個使用者會有獨立的資料庫)
        /// </summary>
        public static async Task InitializeUserCache()
        {
            try
            {
                // CreateByUser opens the database that belongs to the current user, so each user's
                // records live in a separate file.
                using (SQLiteConnector DbConnector = SQLiteConnector.CreateByUser())
                {
                    foreach (Type LoopModel in _SqliteModelTypes[true])
                    {
                        await DbConnector.CreateTable(LoopModel);
                    }
                }
            }
            catch (Exception Exception)
            {
                // Failures are logged and swallowed, so the returned Task still completes normally
                // and callers cannot tell that a table was not created.
                Logs.LogOfExceptionAsync(Exception, false);
            }
        }
        /// <summary>
        /// 傳回列舉項目宣告的描述內容
        /// </summary>
        public static string Description(this Enum Enum)
        {
            // A null enum value returns an empty string instead of throwing.
            if (Enum == null)
            {
                return String.Empty;
            }
            // Reads the DescriptionAttribute on the enum member; a member with no attribute also
            // returns an empty string.
            var Result = Enums.GetAttribute<System.ComponentModel.DescriptionAttribute>(Enum);
            if (Result != null)
            {
                return Result.Description;
            }
            return String.Empty;
        }
        /// <summary>
        /// 將時間轉換成指定的時間格式，同 DralaTix.DateTimes.Format
        /// </summary>
        public static string Format(this DateTime ByValue, DateTimeFormatType ByFormatType)
        {
            return DateTimes.Format(ByValue, ByFormatType);
        }
        public static void SetDeviceInfo(IAppRegisterRequestViewModel ByViewModel)
        {
            // Copies every device and app detail that is shown here from DeviceInfo onto the
            // registration view model, overwriting what it held.
            ByViewModel.AppBuildVersion = DeviceInfo.AppBuildVersion;
            ByViewModel.AppVersion = DeviceInfo.AppVersion;
            ByViewModel.AppPackage = DeviceInfo.AppPackageName;
            ByViewModel.DeviceId = DeviceInfo.DeviceIdentifier;
            ByViewModel.DeviceIdiom = DeviceInfo.DeviceIdiom;
            ByViewModel.DeviceManufacturer = DeviceInfo.DeviceManufacturer;
            ByViewModel.DeviceModel = DeviceInfo.DeviceModel;
            ByViewModel.DeviceName = DeviceInfo.DeviceName;
            ByViewModel.DevicePlatform = DeviceInfo.DevicePlatform;
            ByViewModel.DeviceVersion = DeviceInfo.DeviceVersionString;
            ByViewModel.DeviceIP = DeviceInfo.IPAddress;
        }
        public static async Task<PrivacyPolicyResponseViewModel> GetPrivacyPolicy()
        {
            // Only a missing cache triggers the service call; after one OK reply, later calls
            // return the stored object without touching the network.
            if (_PrivacyPolicyResponseViewModel == null)
            {
                var DataResponse = await RegisterServices.GetPrivacyPolicyContent();
                // A non-OK status leaves the cache null, so this call returns null and the next
                // call tries the service again.
                if (DataResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    _PrivacyPolicyResponseViewModel = DataResponse.Data;
                }
            }
            return _PrivacyPolicyResponseViewModel;
        }
        public static ImageSource GetImageFromURL(string ByUrl)
        {
            if (string.IsNullOrEmpty(ByUrl))
            {
                // An empty or null path falls back to the default member SVG image.
                return SvgImages.Member;
            }
            else
            {
                // The relative path is appended directly to the picture base URL, so it must not
                // repeat a separator that the base already ends with.
                ImageSource Result = ImageSource.FromUri(new Uri(WebApiClient.GetPictureUrl() + ByUrl));
                if (Result == null)
                {
                    return SvgImages.Member;
                }
                return Result;
            }
        }
        public static ImageSource GetImageFromUrl2(this string ByUrl, bool UseUriImageSource = false)
        {
            if (string.IsNullOrEmpty(ByUrl))
            {
                // Unlike GetImageFromURL, an empty path gives null here rather than a fallback
                // image.
                return null;
            }
            string PictureUrl = WebApiClient.GetPictureUrl();
            Uri Uri = new Uri(PictureUrl + ByUrl);
            ImageSource Result;
            if (UseUriImageSource)
            {
                // With UseUriImageSource the platform loader fetches the image itself; otherwise
                // the stream factory below downloads it synchronously each time the image source
                // asks for a stream.
                Result = ImageSource.FromUri(Uri);
            }
            else
            {
                Result = ImageSource.FromStream(() =>
                {
                    WebRequest Request = WebRequest.Create(Uri);
                    Request.Method = "GET";
                    try
                    {
                        using (WebResponse Response = Request.GetResponse())
                        {
                            //回應內容的資料流
                            using (Stream StreamReader = Response.GetResponseStream())
                            {
                                //轉存成 MemoryStream
                                using (MemoryStream MemoryStream = new MemoryStream())
                                {
                                    // The body is copied to memory and returned as a new
                                    // MemoryStream over those bytes, so the image still has data
                                    // after the response and its stream are disposed.
                                    StreamReader.CopyTo(MemoryStream);
                                    var Bytes = MemoryStream.ToArray();
                                    return new MemoryStream(Bytes);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Any download or read error becomes a null stream, and the image source
                        // simply gets no data.
                        return null;
                    }
                    finally
                    {
                        // Runs on both the success and the error path, ending the request after
                        // its response has been read or has failed.
                        Request.Abort();
                    }
                });
            }
            return Result;
        }
        public static ObservableCollection<TModel> ToCollection<TModel>(this IEnumerable<TModel> ByModel)
        {
            // Creates a new ObservableCollection and fills it with the same items in the same
            // order.
            ObservableCollection<TModel> Result = new ObservableCollection<TModel>();
            ToCollection<TModel>(Result, ByModel);
            return Result;
        }
        public static void ToCollection<TModel>(ObservableCollection<TModel> ByTarget, IEnumerable<TModel> BySource)
        {
            // A null target or source is ignored without error; the items are appended, so a
            // target that already holds items keeps them.
            if (ByTarget == null || BySource == null)
            {
                return;
            }
            foreach (TModel LoopModel in BySource)
            {
                ByTarget.Add(LoopModel);
            }
        }
        public static string GetTimeSlot(int ByHour)
        {
            // Only hours 13 to 23 give the afternoon label; hour 12 and earlier give the morning
            // label.
            if (ByHour > 12)
            {
                return "下午";
            }
            return "上午";
        }
        public static string GetTimeSlot(DateTime ByDateTime)
        {
            // DateTime.MinValue is treated as no value and gives an empty string.
            if (ByDateTime == DateTime.MinValue)
            {
                return string.Empty;
            }
            return GetTimeSlot(ByDateTime.Hour);
        }
        public static string GetFormatTime(DateTime ByDateTime, bool IsMilitaryTime = false, bool WithSlot = false)
        {
            if (ByDateTime == DateTime.MinValue)
            {
                // MinValue displays as a dash.
                return "-";
            }
            int Hour;
            // When IsMilitaryTime is true, hours after 12 have 12 subtracted, so 15:07 becomes
            // "03:07"; when false, the hour stays 0 to 23.
            if (ByDateTime.Hour > 12 && IsMilitaryTime)
            {
                Hour = ByDateTime.Hour - 12;
            }
            else
            {
                Hour = ByDateTime.Hour;
            }
            var Fmt1 = Hour.ToString("00");
            var Fmt2 = ByDateTime.Minute.ToString("00");
            string Result = Fmt1 + ":" + Fmt2;
            if (WithSlot)
            {
                // The slot label comes from the original hour, so 15:07 with the flag and a slot
                // reads as the afternoon label, two spaces, then "03:07".
                Result = GetTimeSlot(ByDateTime) + "  " + Result;
            }
            return Result;
        }
        public static string GetIntervalText(TimeSpan ByInterval)
        {
            // Only an exactly zero span gives a dash; any other length is formatted.
            if (ByInterval.TotalHours == 0)
            {
                return "-";
            }
            // Hours come from TotalHours, so they do not wrap at a day: 26 h 5 min gives "26小時
            // 05分鐘" and 90 min gives "01小時 30分鐘".
            return ((int)ByInterval.TotalHours).ToString("00") + "小時 " + ByInterval.Minutes.ToString("00") + "分鐘";
        }
        public static string GetToken()
        {
            var Result = string.Empty;
            // Gives an empty string when no user profile is loaded.
            if (App.HasUserProfile == true)
            {
                Result = App.CurrentUser.Token;
            }
            return Result;
        }
        public static DateTime GetThisWeekSunday(DateTime ByDate)
        {
            // DayOfWeek puts Sunday at 0, so subtracting its number steps back to the Sunday of
            // the same week: a Wednesday (3) goes back 3 days, and a Sunday is returned as it is.
            // The time of day is kept.
            var DayOfWeek = (int)ByDate.DayOfWeek;
            return ByDate.AddDays(0 - DayOfWeek);
        }
        public static void BeginInvokeOnMainThread(Action ByAction)
        {
            // Runs the action at once when already on the main thread; otherwise it is queued
            // there and this method returns before it runs.
            if (Xamarin.Essentials.MainThread.IsMainThread)
            {
                ByAction();
            }
            else
            {
                Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(ByAction);
            }
        }
        public static DateTime GetDateAndTime(DateTime ByDate, TimeSpan ByTimeSpan)
        {
            // Takes only the date part of ByDate and the hour, minute and second fields of the
            // span; the span's days and milliseconds are dropped, so a 1-day-2-hour span sets hour
            // 2.
            return new DateTime(ByDate.Year, ByDate.Month, ByDate.Day, ByTimeSpan.Hours, ByTimeSpan.Minutes, ByTimeSpan.Seconds);
        }
        public static ImageSource GetImageSource(byte[] ByBinary)
        {
            // Null or empty bytes give no image source at all.
            if (ByBinary == null || ByBinary.Length == 0)
            {
                return null;
            }
            return ImageSource.FromStream(() =>
            {
                // Each request gets a new MemoryStream over the same array, so the image can be
                // reloaded many times.
                return new MemoryStream(ByBinary);
            });
        }
        public static bool CurrentCultureIsZhTw()
        {
            // The culture name is compared case-insensitively, so "zh-TW" matches.
            return Thread.CurrentThread.CurrentCulture.Name.Equals("zh-tw", StringComparison.InvariantCultureIgnoreCase);
        }
        public static async Task<ThimbnailPhotoResult> TakePhotoAsync(TakePhotoOptions ByOptions)
        {
            var Result = default(ThimbnailPhotoResult);
            // The camera plugin is asked for a small, quality-50 capture; a cancelled capture
            // gives a null file and the method returns the default result.
            var MediaFile = await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions()
            {
                CompressionQuality = 50,
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small
            });
            if (MediaFile != null)
            {
                var FileManager = DependencyService.Get<IFileManager>();
                // The stream with rotation applied for external storage is preferred; the raw
                // stream is used only when that one is null.
                var Stream = MediaFile.GetStreamWithImageRotatedForExternalStorage();
                if (Stream == null)
                {
                    Stream = MediaFile.GetStream();
                }
                byte[] ByteArray = null;
                using (Stream)
                {
                    // The buffer is sized from the stream's Length, so the stream must be able to
                    // report its length.
                    ByteArray = new byte[Stream.Length];
                    await Stream.ReadAsync(ByteArray, 0, ByteArray.Length);
                }
                //Plugin相片壓縮沒有辦法正常使用，改用透過 SkiaSharp 進行影像的縮放
                var ThumbnailImage = await FileManager.ThumbnailImage(ByteArray, ByOptions.ThumbnailsPercentage, ByOptions.ThumbnailsQuantity);
                // The thumbnail replaces the original bytes only when it exists and is smaller, so
                // the result never grows in size.
                if (ThumbnailImage != null && ThumbnailImage.Length < ByteArray.Length)
                {
                    ByteArray = ThumbnailImage;
                }
                Result = new ThimbnailPhotoResult(MediaFile, ByteArray);
            }
            return Result;
        }
        public static async Task<ThimbnailPhotoResult> PickPhotoAsync(PickPhotoOptions ByOptions)
        {
            var Result = default(ThimbnailPhotoResult);
            var MediaFile = await Plugin.Media.CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions()
            {
                CompressionQuality = 50,
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small
            });
            if (MediaFile != null)
            {
                // Picked photos are thumbnailed straight from the file path, and that buffer is
                // used without the size comparison made in TakePhotoAsync.
                var Buffer = await DependencyService.Get<IFileManager>().ThumbnailImage(MediaFile.Path, ByOptions.ThumbnailsPercentage, ByOptions.ThumbnailsQuantity);
                Result = new ThimbnailPhotoResult(MediaFile, Buffer);
            }
            return Result;
        }
		public static async Task<CameraPermissionCheckResult> CheckCameraPerimission()
		{
			// Unsupported media or no camera gives Unsupport without checking or asking for any
			// permission.
			if (Plugin.Media.CrossMedia.IsSupported && Plugin.Media.CrossMedia.Current.IsCameraAvailable)
			{
				var CameraPermission = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera);
				Dictionary<Plugin.Permissions.Abstractions.Permission, Plugin.Permissions.Abstractions.PermissionStatus> PermissionRequest = null;

				if (Device.RuntimePlatform == Device.iOS)
				{
					if (CameraPermission != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
					{
						// The camera permission is requested only when it is not already granted;
						// the iOS and other-platform branches make the same request.
						PermissionRequest = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(
								Plugin.Permissions.Abstractions.Permission.Camera
							);
					}
				}
				else
				{
					if (CameraPermission != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
					{
						PermissionRequest = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(
								Plugin.Permissions.Abstractions.Permission.Camera
							);
					}
				}
				if (PermissionRequest != null)
				{
					// The returned status is used only when the request result has a camera entry;
					// otherwise the status from the first check stays.
					if (PermissionRequest.ContainsKey(Plugin.Permissions.Abstractions.Permission.Camera))
					{
						CameraPermission = PermissionRequest[Plugin.Permissions.Abstractions.Permission.Camera];
					}					
				}
				if (CameraPermission != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
				{
					return CameraPermissionCheckResult.Deny;
				}
				return CameraPermissionCheckResult.Allow;
			}
			else
			{
				return CameraPermissionCheckResult.Unsupport;
			}
		}
		/// <summary>
		/// As CheckCameraPerimission, for taking a photo or picking one: the camera and the photo
		/// library (Photos on iOS, Storage elsewhere) are each asked for when not yet granted, and
		/// both must end up granted.
		/// </summary>
		public static async Task<PhotoPermissionCheckResult> CheckTakeAndPickPhotoPerimission()
		{
			// The same support and camera checks apply here, so a device with no camera gives
			// Unsupport even if only picking from the library is wanted.
			if (Plugin.Media.CrossMedia.IsSupported && Plugin.Media.CrossMedia.Current.IsCameraAvailable)
			{
				var Permissions = new[]
				{
					Plugin.Permissions.Abstractions.Permission.Camera,
					Device.RuntimePlatform == Device.iOS ? Plugin.Permissions.Abstractions.Permission.Photos : Plugin.Permissions.Abstractions.Permission.Storage
				};
				// Permissions are checked in order, camera first, and the first one still not
				// granted after its request ends the loop with Deny, so the library permission is
				// never asked for when the camera is refused.
				foreach (var Permission in Permissions)
				{
					var Status = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Permission);
					if (Status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
					{
						var PermissionRequest = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Permission);
						if (PermissionRequest != null && PermissionRequest.ContainsKey(Permission))
						{
							Status = PermissionRequest[Permission];
						}
					}
					if (Status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
					{
						return PhotoPermissionCheckResult.Deny;
					}
				}
				return PhotoPermissionCheckResult.Allow;
			}
			else
			{
				return PhotoPermissionCheckResult.Unsupport;
			}
		}
        /// <summary>
        /// 取得嵌入到應用程式的資源
        /// </summary>
        public static Stream GetManifestResourceStream(string ByResourceName)
        {
            // Resource names must be fully qualified with this assembly's default namespace and
            // folder, for example "NorreDor.HealthStewardApp.Images.x.png". An unknown name returns
            // null.
            var ExecutionAssembly = typeof(Globals).Assembly;
            // GetManifestResourceStream on Assembly returns null for a name it does not contain.
            return ExecutionAssembly.GetManifestResourceStream(ByResourceName);
        }
        public static ImageSource GetPeripheralImage(string ByPeripheralName)
        {
            ImageSource Result = null;
            string ReferenceName = null;
            // Device names must match exactly, case included; an unknown name leaves ReferenceName
            // null and the method returns null.
            switch (ByPeripheralName)
            {
                case "FORA D40":
                    ReferenceName = "NorreDor.HealthStewardApp.Images.meter_D40B.png";
                    break;
                case "FORA GD40":
                    ReferenceName = "NorreDor.HealthStewardApp.Images.meter_GD40B.png";
                    break;
                case "FORA P30 PLUS":
                    ReferenceName = "NorreDor.HealthStewardApp.Images.meter_P30.png";
                    break;
                case "FORA W310":
                    ReferenceName = "NorreDor.HealthStewardApp.Images.meter_W310.png";
                    break;
                case "FORA IR40":
                    ReferenceName = "NorreDor.HealthStewardApp.Images.meter_TD1241.png";
                    break;
                case "A6 BT":
                    ReferenceName = "NorreDor.HealthStewardApp.Images.meter_A6BT.png";
                    break;
            }
            if (!String.IsNullOrEmpty(ReferenceName))
            {
                Stream Stream = GetManifestResourceStream(ReferenceName);
                if (Stream != null)
                {
                    // The whole resource is read into bytes once, so the image factory can return
                    // a fresh MemoryStream on each call.
                    byte[] Bytes = new byte[Stream.Length];
                    Stream.Read(Bytes, 0, Bytes.Length);
                    Result = ImageSource.FromStream(() =>
                    {
                        return new MemoryStream(Bytes);
                    });
                }
            }
            return Result;
        }
        public static string GetPeripheralDisplayName(string ByPeripheralName)
        {
            string Result = null;
            // Uses the same device names as GetPeripheralImage; any other name returns null.
            switch (ByPeripheralName)
            {
                case "FORA D40":
                    Result = "福爾益康語音型2合1血糖血壓測試系統";
                    break;
                case "FORA GD40":
                    Result = "福爾倍康血糖測試系統";
                    break;
                case "FORA P30 PLUS":
                    Result = "福爾數位臂式血壓機";
                    break;
                case "FORA W310":
                    Result = "福爾數位式 BMI 體重計";
                    break;
                case "FORA IR40":
                    Result = "福爾額溫槍";
                    break;
                case "A6 BT":
                    Result = "百略血壓機 (A6 BT)";
                    break;
            }
            return Result;
        }
        public static bool IsCareMember()
        {
            if (App.HasUserProfile == true)
            {
                // A user counts as a care member with the second-level caregiver identity or when
                // their current role is in the admin group; with no profile loaded the answer is
                // false.
                if (App.CurrentUser.HasIdentity(Role.Caregiver, IdentitySubType.SecondLevel) ||
                    Commons.IsInAdminGroup(App.CurrentUser.CurrentRole))
                {
                    return true;
                }
            }
            return false;
        }
        public async static void Exit(StandardPage ByPage)
        {
            await ExitAsync(ByPage);
        }
        public static async Task ExitAsync(StandardPage ByPage)
        {
            // The app exits only when the user confirms the dialog; cancelling leaves everything
            // as it was.
            if (await ByPage.ShowConfirm("您即將離開APP，確定要離開？", "我確定", "我考慮一下"))
            {
                Environments.Exit();
            }
        }
        public static OxyPlot.Axes.LinearAxis CalculateAxis(double ByValue, OxyPlot.Axes.AxisPosition ByPosition)
        {
            // The null argument can only bind to the label formatter overload, so this calls the
            // general version with no formatter and Maximum 0.
            return CalculateAxis(ByValue, ByPosition, null);
        }
        public static OxyPlot.Axes.LinearAxis CalculateAxis(double ByMaxValue, double ByMinValue, OxyPlot.Axes.AxisPosition ByPosition)
        {
            return CalculateAxis(ByMaxValue, ByMinValue, ByPosition, null);
        }
        public static OxyPlot.Axes.LinearAxis CalculateAxis(double ByValue, OxyPlot.Axes.AxisPosition ByPosition, double Maxmum = 0)
        {
            return CalculateAxis(ByValue, ByPosition, null, Maxmum);
        }
        public static OxyPlot.Axes.LinearAxis CalculateAxis(double ByValue, OxyPlot.Axes.AxisPosition ByPosition, Func<double, string> ByLabelFormatter, double Maxmum = 0)
        {
            OxyPlot.Axes.LinearAxis Result = new OxyPlot.Axes.LinearAxis();
            Result.IsZoomEnabled = false;
            Result.IsPanEnabled = false;
            Result.Position = ByPosition;
            Result.StartPosition = 0;
            Result.MinorTickSize = 0;
            // Labels are hidden by drawing their text in a transparent color.
            Result.TextColor = OxyPlot.OxyColors.Transparent;
            // Values of 10 or less use a fixed 0-to-12 axis with step 1, unless a positive Maxmum
            // is passed to override the 12.
            if (ByValue <= 10)
            {
                Result.MajorStep = 1;
                Result.Minimum = 0;
                if (Maxmum > 0)
                {
                    Result.Maximum = Maxmum;
                }
                else
                {
                    Result.Maximum = 12;
                }
            }
            else
            {
                var EndOfIndex = 0;
                var TempValue = ByValue;
                // Counts the decimal digits above the first one: 345 goes 34.5, 3.45, 0.345,
                // giving EndOfIndex 2.
                while (true)
                {
                    TempValue = TempValue / 10;
                    if (TempValue < 1)
                    {
                        break;
                    }
                    EndOfIndex++;
                }
                var Factor = Convert.ToInt32(Math.Pow(10, EndOfIndex));
                // Rounds up to the next multiple of that power of ten and adds 20 percent
                // headroom: for 345, Factor 100, RangeValue 400, Calculate 400 + 40*2 = 480, so
                // the axis runs 0 to 480 in steps of 48.
                var RangeValue = Convert.ToInt32(Math.Ceiling((ByValue / Factor)) * Factor);
                // RangeValue / 10 is integer division; for 11, RangeValue 20 gives 20 + 4 = 24,
                // with step 2.4.
                var Calculate = RangeValue + ((RangeValue / 10) * 2);
                Result.MajorStep = Calculate / 10d;
                Result.Minimum = 0;
                Result.Maximum = Calculate;
            }
            Result.LabelFormatter = ByLabelFormatter;
            return Result;
        }
        public static OxyPlot.Axes.LinearAxis CalculateAxis(double ByMaxValue, double ByMinValue, OxyPlot.Axes.AxisPosition ByPosition, Func<double, string> ByLabelFormatter, double Maxmum = 0)
        {
            OxyPlot.Axes.LinearAxis Result = new OxyPlot.Axes.LinearAxis();
            Result.IsZoomEnabled = false;
            Result.IsPanEnabled = false;
            Result.Position = ByPosition;
            Result.StartPosition = 0;
            Result.MinorTickSize = 0;
            // The 10-or-less case ignores ByMinValue and always starts at 0.
            if (ByMaxValue <= 10)
            {
                Result.MajorStep = 1;
                Result.Minimum = 0;
                if (Maxmum > 0)
                {
                    Result.Maximum = Maxmum;
                }
                else
                {
                    Result.Maximum = 12;
                }
            }
            else
            {
                int EndOfIndex = 0;
                double TempValue = ByMaxValue;
                while (true)
                {
                    TempValue /= 10;
                    if (TempValue < 1)
                    {
                        break;
                    }
                    EndOfIndex++;
                }
                int Factor = Convert.ToInt32(Math.Pow(10, EndOfIndex));
                int RangeValue = Convert.ToInt32(Math.Ceiling((ByMaxValue / Factor)) * Factor);
                // Upper bound and step come from ByMaxValue exactly as in the single-value
                // overload: 345 gives Maximum 480 and step 48.
                int Calculate = RangeValue + ((RangeValue / 10) * 2);
                int ByMinmum = 0;
                double MajorStep = Calculate / 10d;
                if (ByMinValue != 0)
                {
                    // A nonzero minimum starts the axis one step below it: with minimum 120 and
                    // step 48, the axis starts at 72. A zero minimum keeps the axis at 0.
                    ByMinmum = Convert.ToInt32(ByMinValue - MajorStep);
                }
                if (ByMaxValue == ByMinValue)
                {
                    // Equal maximum and minimum add seven more steps above: 50 and 50 give
                    // Calculate 60, step 6, Minimum 44, Maximum 60 + 42 = 102.
                    Calculate += Convert.ToInt32(MajorStep * 7);
                }
                Result.MajorStep = MajorStep;
                Result.Minimum = ByMinmum;
                Result.Maximum = Calculate;
            }
            if (ByLabelFormatter == null)
            {
                // Without a formatter every label is an empty string; this overload hides labels
                // this way instead of using a transparent text color.
                Result.LabelFormatter = (ByValue) => { return String.Empty; };
            }
            else
            {
                Result.LabelFormatter = ByLabelFormatter;
            }
            return Result;
        }
        public static Color TextColorByRank(int Rank)
        {
            // Rank 2 gives dark orange, rank 3 red, and any other rank the default color.
            Color Result = Color.Default;
            if (Rank == 2)
            {
                Result = Color.DarkOrange;
            }
            else if (Rank == 3)
            {
                Result = Color.Red;
            }
            return Result;
        }
        public static ImageSource GetImageSource(ImageName ByName)
        {
            ImageSource Result = null;
            string ReferenceName = null;
            // Enum values with no case here leave ReferenceName null and return null.
            switch (ByName)
            {
                case ImageName.MasIcon:
                    ReferenceName = "NorreDor.HealthStewardApp.Images.mas_twin.png";
                    break;
                case ImageName.MasAndroid:
                    ReferenceName = "NorreDor.HealthStewardApp.Images.mas_android.jpg";
                    break;
                case ImageName.MasIos:
                    ReferenceName = "NorreDor.HealthStewardApp.Images.mas_ios.jpg";
                    break;
            }
            if (!String.IsNullOrEmpty(ReferenceName))
            {
                Stream Stream = GetManifestResourceStream(ReferenceName);
                if (Stream != null)
                {
                    // Read fully into a byte array, so each stream the image source asks for is a
                    // new MemoryStream over the same bytes.
                    byte[] Bytes = new byte[Stream.Length];
                    Stream.Read(Bytes, 0, Bytes.Length);
                    Result = ImageSource.FromStream(() =>
                    {
                        return new MemoryStream(Bytes);
                    });
                }
            }
            return Result;
        }
    }
}
