/*
 * Runs the app's lifetime. The constructor sets up certificates, push messages and typography,
 * then shows MainPage inside an ExtendNavigationPage, and the GoTo methods replace the root page
 * later. Incoming app links are sorted by URI path segment into a target. The target's value is
 * stored in static fields of the home, login, register or account-setting pages, and on iOS a
 * login step runs at once. OnStart initializes the SQLite step store once per process, and OnSleep
 * and OnResume stop and restart the pedometer only while a device private key is set.
 */
using NorreDor.HealthStewardApp.Sqlite;
using System;
using System.Net.Http;
using DralaTix.Auth;
using DralaTix.MaterialDesign;
using System.Security.Cryptography.X509Certificates;
using DralaTix.Tesseract;
using NorreDor.HealthSteward;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp {
    public partial class App : Application {
        /// <summary>
        /// Static and settable from anywhere; nothing in this class reads or assigns it.
        /// </summary>
        public static ITesseractApi TesseractApiInstance { get; set; }

        /// <summary>
        /// Reads the profile stored under the key "UserProfile" in TempPropertyManager on every
        /// access, so clearing that entry makes HasUserProfile false straight away.
        /// </summary>
        public static UserProfile CurrentUser {
            get { return TempPropertyManager.Get<UserProfile>(nameof(UserProfile)); }
        }

        public static Boolean HasUserProfile {
            get { return CurrentUser != null; }
        }

        public App() {
            InitializeComponent();
            CertificateManager.Initialize();
            PushMessageUtils.Initialize();
            MaterialTypographys.Init(1.25);

            // MainPage is assigned only after the certificate, push and typography setup calls
            // have returned.
            MainPage = new ExtendNavigationPage(new MainPage());
        }

        /// <summary>
        /// True wraps the page in a new ExtendNavigationPage, which starts a fresh navigation
        /// stack; false makes the page the root directly. Either way the previous root and its
        /// stack are dropped.
        /// </summary>
        public void ChangeMainPage(Xamarin.Forms.Page ByPage, Boolean UseNavigationPage) {
            if (UseNavigationPage) {
                MainPage = new ExtendNavigationPage(ByPage);
            } else {
                MainPage = ByPage;
            }
        }

        /// <summary>
        /// Unlike the login and home pages, the first-time-use page is shown without a navigation
        /// wrapper.
        /// </summary>
        public void GoToFirstTimeUsePage() {
            FirstTimeUsePage ThisPage = new FirstTimeUsePage();
            ChangeMainPage(ThisPage, false);
        }

        public void GoToLoginPage() {
            LoginPage ThisPage = new LoginPage();
            ChangeMainPage(ThisPage, true);
        }

        public void GoToHomePage() {
            HomePage ThisPage = new HomePage();
            ChangeMainPage(ThisPage, true);
        }

        /// <summary>
        /// Being async void, this cannot pass errors back to its caller, so every failure,
        /// including those after an await, ends in the catch below. Segments keep their trailing
        /// slash except the last: a path /a/b/c/EvrivexCardLogin/ID yields "/", "a/", "b/", "c/",
        /// "EvrivexCardLogin/", "ID", so index 4 picks the target and index 5 carries the value.
        /// </summary>
        protected override async void OnAppLinkRequestReceived(Uri uri) {
            // Handle the URI
            base.OnAppLinkRequestReceived(uri);
            try {
                Logs.LogOfTraceAsync("App", "OnAppLinkRequestReceived", "GetUri", uri.Host);
                if (uri.Segments == null || uri.Segments.Length == 0) { return; }
                Logs.LogOfTraceAsync("App", "OnAppLinkRequestReceived", "GetUri.Segments.length", uri.Segments.Length);
                UriLinkTarget Target = UriLinkTarget.Unknow;
                if (uri.Segments.Length > 3 && uri.Segments[3].StartsWith("news", StringComparison.InvariantCultureIgnoreCase)) { Target = UriLinkTarget.News; }
                // Order matters here. "EvrivexCardLoginRegistIndex" also starts with
                // "EvrivexCardLogin", so its test must stay later to override the earlier match.
                // Any match at index 4 also replaces a news match at index 3.
                if (uri.Segments.Length > 4) {
                    if (uri.Segments[4].StartsWith("EvrivexCardLogin", StringComparison.InvariantCultureIgnoreCase)) { Target = UriLinkTarget.EvrivexCard; }
                    if (uri.Segments[4].StartsWith("EvrivexCardbyButtonLogin", StringComparison.InvariantCultureIgnoreCase)) { Target = UriLinkTarget.EvrivexCardRequestCode; }
                    if (uri.Segments[4].StartsWith("EvrivexCardLoginRegistIndex", StringComparison.InvariantCultureIgnoreCase)) { Target = UriLinkTarget.EvrivexCardRequestCodeDoRegist; }
                    if (uri.Segments[4].StartsWith("EvrivexCardbyBinding", StringComparison.InvariantCultureIgnoreCase)) { Target = UriLinkTarget.EvrivexCardRequestCodeDoBinding; }
                }
                Logs.LogOfTraceAsync("App", "OnAppLinkRequestReceived", "GetTarget", Target);
                switch (Target) {
                    case UriLinkTarget.News:
                        // The sixth segment is stored per target in HomePage.LinkTarget.
                        // Navigation happens now only if a user is signed in and the home page
                        // exists; otherwise the value just stays stored.
                        HomePage.LinkTarget[Target] = uri.Segments[5];
                        if (App.HasUserProfile  && Globals.HomePage != null) { Globals.HomePage.LinkToAssignedPage(); }
                        break;
                    case UriLinkTarget.EvrivexCard:
                        // The auth id is stored for the login page, and any signed-in profile is
                        // cleared so the link's account takes over.
                        LoginPage.AuthID = uri.Segments[5];
                        if (App.HasUserProfile  && Globals.HomePage != null) {
                            UserProfile.Clear();
                        }
                        break;
                    case UriLinkTarget.EvrivexCardRequestCode:
                        Logs.LogOfTraceAsync(nameof(OnAppLinkRequestReceived), "uri.Segments[5];", String.IsNullOrEmpty(uri.Segments[5]) ? "(empty)" : "(received)");
                        String EvrivexCardRequestCode = uri.Segments[5];
                        Logs.LogOfTraceAsync(nameof(OnAppLinkRequestReceived), "LoginPage.EvrivexCardRequestCode", String.IsNullOrEmpty(LoginPage.EvrivexCardRequestCode) ? "(empty)" : "(set)");

                        if (App.HasUserProfile && Globals.HomePage != null) {
                            Logs.LogOfTraceAsync(nameof(OnAppLinkRequestReceived), nameof(EvrivexCardRequestCode), "ClearUserProfile");
                            UserProfile.Clear();
                        }
                        // The code is stored only after the old profile is cleared. Off iOS, or
                        // when no LoginPage instance exists yet, nothing else happens here and the
                        // stored code waits for the login page.
                        LoginPage.EvrivexCardRequestCode = EvrivexCardRequestCode;
                        Logs.LogOfTraceAsync(nameof(OnAppLinkRequestReceived), nameof(EvrivexCardRequestCode), "LoginPage.InstancePage IS NUll", LoginPage.InstancePage == null);
                        if (LoginPage.InstancePage != null && DeviceInfo.DevicePlatform.Equals("iOS", StringComparison.InvariantCultureIgnoreCase)) {
                            Logs.LogOfTraceAsync(nameof(OnAppLinkRequestReceived), nameof(EvrivexCardRequestCode), "DoLoginByAppLinkAsync", "Begin");
                            await LoginPage.InstancePage.DoLoginByAppLinkAsync();
                            Logs.LogOfTraceAsync(nameof(OnAppLinkRequestReceived), nameof(EvrivexCardRequestCode), "DoLoginByAppLinkAsync", "End");
                        }
                        break;
                    case UriLinkTarget.EvrivexCardRequestCodeDoBinding:
                        // On iOS the binding login starts at once; on other platforms only the
                        // code is stored.
                        AccountDataSettingPage.EvrivexCardRequestCode = uri.Segments[5];
                        if (DeviceInfo.DevicePlatform.Equals("iOS", StringComparison.InvariantCultureIgnoreCase)) {
                           await AccountDataSettingPage.InstancePage.DoLoginByAppLinkAsync();
                        }
                        break;
                    case UriLinkTarget.EvrivexCardRequestCodeDoRegist:
                        // The same pattern as binding, but the code goes to the registration page.
                        RegisterPage.EvrivexCardRequestCode = uri.Segments[5];
                        if (DeviceInfo.DevicePlatform.Equals("iOS", StringComparison.InvariantCultureIgnoreCase)) {
                            await RegisterPage.InstancePage.DoLoginByAppLinkAsync();
                        }
                        break;
                    case UriLinkTarget.Unknow:
                    default:
                        Logs.LogOfTraceAsync("App", "OnAppLinkRequestReceived", "Browser.Open", "1");
                        // Links matching no known pattern are handed to the system browser.
                        await Browser.OpenAsync(uri);
                        break;
                }
            }
            catch (Exception ex) {
                Logs.LogOfExceptionAsync(ex, false);
            }
        }

        /// <summary>
        /// Static, so it survives a new App instance within the same process and keeps the database
        /// setup from running twice.
        /// </summary>
        private static bool _Started = false;
        protected override async void OnStart() {

            // The crash-reporting service may not be registered; when it is, reports left from
            // earlier sessions are sent first.
            IFirebaseCrashlytics ThisCrashlyticsService = DependencyService.Get<IFirebaseCrashlytics>();
            if (ThisCrashlyticsService != null) { ThisCrashlyticsService.SendUnsentReports(); }
            
            if (!_Started) {
                //資料庫初始化
                StepSqliteConnector ThisStepSqliteConnector = new StepSqliteConnector();
                // The connector is opened only to initialize the store and closed at once.
                // _Started is set only after both awaits succeed, so a failure leaves it false and
                // the next OnStart retries.
                await ThisStepSqliteConnector.InitializeAsync();
                await ThisStepSqliteConnector.CloseAsync();
                _Started = true;
            }

        }

        protected override void OnSleep() {
            // The pedometer is controlled only when a device private key exists, and Start on
            // resume uses the same test.
            if (Globals.DevicePrivateKey != null) {
                Pedometers.Stop();
            }
        }

        protected override void OnResume() {
            if (Globals.DevicePrivateKey != null) {
                Pedometers.Start();
            }
        }
    }
}
