/*
 * Runs the app's startup sequence and then sends the user to the right first screen. After the
 * page is shown, a background task runs the checks in order: network, store version, key store,
 * cache, pedometer start and step upload, then the privacy policy version. Each step sets the
 * prompt label and animates the progress bar on the main thread, then completes a
 * TaskCompletionSource. The background task awaits that before it moves on, so the steps never
 * overlap. Once the privacy policy is accepted, PrivacyPolicyPage_Accept validates the stored
 * login and opens the home, first-use or login page. A separate helper posts the device's public
 * key and RSA-decrypts the reply to get the server's public key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using Newtonsoft.Json;
using Plugin.LatestVersion;
using DralaTix.Net;
using DralaTix.Security;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json.Linq;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : StandardPage
    {
        //---------------------------------------------------------
        //建構函式
        public MainPage()
        {
            // Builds the XAML-defined controls, including Label_Prompt and ProgressBar, which
            // every startup step writes to; they are null until this runs.
            this.InitializeComponent();
        }
        //---------------------------------------------------------
        //OnShown
        protected override void OnShown()
        {
            // The base handler runs first. The checks then start on a thread-pool task, so OnShown
            // returns at once and the page can finish showing while the one-second delay and the
            // checks proceed.
            base.OnShown();

            //呼叫檢查版本部分移到這
            System.Threading.Tasks.Task Thread = new Task(() => RunStartChecks());
            // RunStartChecks is async void, so this Task finishes at its first await and never carries
            // its exceptions; errors are caught and shown inside RunStartChecks instead.
            Thread.Start();

            return;
        }
        //---------------------------------------------------------
        //背景檢查版本
        private async void RunStartChecks()
        {
            _ = Xamarin.Forms.Application.Current;
            //=====================================================
            //假設背景任務有 7 個
            double TotalTaskCount = 7;
            //計算出減除基礎進度條後，單一個任務的進度條比例
            double SingleProgress = 1.0 / TotalTaskCount;
            //=====================================================
            try
            { //當有任何未處理錯誤，讓它能有機會通知使用者

                //等待一秒才開始檢查，增加 APP 顯示時的流暢度
                await Task.Delay(1000);
                //=================================================
                //檢查網路
                TaskCompletionSource<bool> PromptTaskCompletionSource = new TaskCompletionSource<bool>();
                // Every UI step uses this pattern: work is marshalled to the main thread, and the
                // background flow awaits the completion source. With SingleProgress = 1/7 ≈ 0.143,
                // step n animates the bar to n/7; for example step 3 goes to about 0.429. The
                // final step jumps straight to 1.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    this.Label_Prompt.Text = "檢查網路環境中 ...";
                    await this.ProgressBar.ProgressTo(SingleProgress * 1, 500, Easing.Linear);
                    // Only NetworkAccess.Internet counts as connected; Local, ConstrainedInternet,
                    // None or Unknown all end startup.
                    bool HasNetwork = Connectivity.NetworkAccess == NetworkAccess.Internet;
                    if (HasNetwork == false)
                    {
                        // The message is awaited before the result is set, so the app does not
                        // exit until the user has dismissed it.
                        await ShowMessage("您目前尚未連接網路，無法使用本 APP");
                    }
                    PromptTaskCompletionSource.TrySetResult(HasNetwork);
                });
                // A false result exits the app; the return keeps the rest of the sequence from
                // running if Exit comes back.
                if (await PromptTaskCompletionSource.Task == false)
                {
                    //結束
                    DralaTix.Environments.Exit();
                    return;
                }
                //=================================================
                //檢查版本
                PromptTaskCompletionSource = new TaskCompletionSource<bool>();
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                {
                    this.Label_Prompt.Text = "檢查版本中 ...";
                    await this.ProgressBar.ProgressTo(SingleProgress * 2, 500, Easing.Linear);

                    //是否謅版
                    bool Upgrade = false;
                    //有網路，可以檢查最新的版本
                    if (!Globals.DebugMode)
                    {
                        try
                        {
                            // Skipped in debug mode, where Upgrade stays false and startup always
                            // continues.
                            if (await CrossLatestVersion.Current.IsUsingLatestVersion() == false)
                            {
                                //詢問要不要謅版
                                Upgrade = await DisplayAlert("偵測到新版本", "已經有新版本囉，趕快去更新吧！", "好啊", "現在不要");
                                if (Upgrade)
                                {
                                    // Android opens the store page through the plugin; every other
                                    // platform opens a fixed App Store link.
                                    if (Device.RuntimePlatform == Device.Android)
                                    {
                                        await CrossLatestVersion.Current.OpenAppInStore();
                                    }
                                    else
                                    {
                                        await Launcher.OpenAsync("https://apps.apple.com/app/id000000000");
                                    }

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            //忽略錯誤
                            Logs.LogOfExceptionAsync(ex, false);

                            // Any failure in the version check counts as "no upgrade", so a store
                            // or network error does not block startup.
                            Upgrade = false;
                        }
                    }
                    PromptTaskCompletionSource.TrySetResult(Upgrade);
                });
                // When the user chose to upgrade, the sequence stops here and the page stays on
                // this step with no navigation.
                if (await PromptTaskCompletionSource.Task)
                {
                    //結束
                    return;
                }
                //=================================================
                //檢查安裝金鑰
                PromptTaskCompletionSource = new TaskCompletionSource<bool>();
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                {
                    this.Label_Prompt.Text = "檢查安裝金鑰中 ...";
                    await this.ProgressBar.ProgressTo(SingleProgress * 3, 500, Easing.Linear);
                    PromptTaskCompletionSource.TrySetResult(true);
                });
                await PromptTaskCompletionSource.Task;

                // Runs on the background thread in this order: temp storage check, key store, then
                // AES setup. Any exception reaches the outer catch and is shown to the user.
                TempPropertyManager.CheckRoot();
                await KeyStore.Initialize();
                await KeyStore.InitializeAes();
                //=================================================
                //初始化快取
                PromptTaskCompletionSource = new TaskCompletionSource<bool>();
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                {
                    this.Label_Prompt.Text = "初始化快取中 ...";
                    await this.ProgressBar.ProgressTo(SingleProgress * 4, 500, Easing.Linear);
                    PromptTaskCompletionSource.TrySetResult(true);
                });
                await PromptTaskCompletionSource.Task;

                // Runs only after the key store calls above have completed.
                Globals.InitializeCache();
                //=======================
                //背景啟動步伐計數器服務

                Pedometers.Start();

                //檢查是否已登入
                if (App.HasUserProfile && App.CurrentUser.CheckAuthorization(AuthorizationItemType.Steps, AuthorizationType.Clinician) == true)
                {
                    //顯示 走路資料
                    PromptTaskCompletionSource = new TaskCompletionSource<bool>();
                    // Reached only when a user profile exists and that user has Clinician
                    // authorization for Steps.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        this.Label_Prompt.Text = "上傳走路資料中 ...";
                        await this.ProgressBar.ProgressTo(SingleProgress * 5, 500, Easing.Linear);
                        PromptTaskCompletionSource.TrySetResult(true);
                    });
                    await PromptTaskCompletionSource.Task;

                    //上傳走路資料
                    PromptTaskCompletionSource = new TaskCompletionSource<bool>();
                    // Upload is handed the completion source, and startup waits here until Upload
                    // sets a result on it.
                    Pedometers.Upload(PromptTaskCompletionSource);
                    await PromptTaskCompletionSource.Task;
                }

                //=======================
                if (Device.RuntimePlatform == Device.Android)
                {
                    // Only on Android devices whose model matches "Pixel 3a" case-insensitively.
                    // The step reads the StepServiceStartup preference, which defaults to
                    // DateTime.MinValue, and logs it as a trace. Any exception is logged and
                    // ignored.
                    string Model = DeviceInfo.DeviceModel;
                    if (Model != null && Model.Equals("Pixel 3a", StringComparison.InvariantCultureIgnoreCase))
                    {
                        try
                        {
                            DateTime StepServiceStartup = Xamarin.Essentials.Preferences.Get("StepServiceStartup", DateTime.MinValue);
                            NorreDor.HealthSteward.Logs.LogOfTraceAsync("Xamarin", "Preferences", "StepServiceStartup", StepServiceStartup);

                        }
                        catch (Exception ex)
                        {
                            Logs.LogOfExceptionAsync(ex, false);

                        }
                    }
                }

                //=================================================
                //檢查隱私權原則
                PromptTaskCompletionSource = new TaskCompletionSource<bool>();
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                {
                    this.Label_Prompt.Text = "檢查隱私權版本中 ...";
                    await this.ProgressBar.ProgressTo(SingleProgress * 6, 500, Easing.Linear);
                    PromptTaskCompletionSource.TrySetResult(true);
                });
                await PromptTaskCompletionSource.Task;

                //取得本地隱私權策版本
                var PpInfo = TempPropertyManager.Get<PrivacyPolicyInfo>("PrivacyPolicyInfo");
                // With no stored policy info, the policy page is shown modally and its Accept
                // event carries on to routing. This flow does not wait for acceptance; it goes
                // straight on to the final progress step.
                if (PpInfo == null)
                {
                    //如果沒有找到隱私權策本地版本，顯示隱私權策頁面讓使用者同意
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        PrivacyPolicyPage GetPrivacyDateInfoPage = new PrivacyPolicyPage();
                        GetPrivacyDateInfoPage.Accept += PrivacyPolicyPage_Accept;
                        await Navigation.PushModalAsync(GetPrivacyDateInfoPage);
                    });
                }
                else
                {
                    //最新的隱私權策
                    PrivacyPolicyResponseViewModel LastVersionPp = await Globals.GetPrivacyPolicy();
                    // A null server response is treated like an unchanged version, so routing
                    // continues without asking the user again.
                    if (LastVersionPp != null)
                    {
                        // The policy page is shown only when the stored version differs from the
                        // server's.
                        if (PpInfo.Version != LastVersionPp.PrivacyPolicyVersion)
                        {
                            //如果不一樣，顯示隱私權策頁面讓使用者同意
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                PrivacyPolicyPage GetPrivacyDateInfoPage = new PrivacyPolicyPage();
                                GetPrivacyDateInfoPage.Accept += PrivacyPolicyPage_Accept;
                                await Navigation.PushModalAsync(GetPrivacyDateInfoPage);
                            });
                        }
                        else
                        {
                            // Called directly with null sender and args; the handler never reads
                            // either.
                            PrivacyPolicyPage_Accept(null, null);
                        }
                    }
                    else
                    {
                        PrivacyPolicyPage_Accept(null, null);
                    }
                }
                //=================================================
                //準備載入中
                PromptTaskCompletionSource = new TaskCompletionSource<bool>();
                Device.BeginInvokeOnMainThread(async () =>
                {
                    this.Label_Prompt.Text = "準備載入中 ...";
                    // Fills the bar completely, whichever steps ran before.
                    await this.ProgressBar.ProgressTo(1, 500, Easing.Linear);
                    PromptTaskCompletionSource.TrySetResult(true);
                });
                await PromptTaskCompletionSource.Task;

                //=================================================
                return;



            }
            catch (Exception ex)
            {
                // Any unhandled error in the sequence is logged, then shown to the user through
                // ShowErrorMessage.
                Logs.LogOfExceptionAsync(ex, false);

                await ShowErrorMessage(ex);
            }


            return;
        }

        //隱私權策同意後跳，開始設定取回的資料
        private async void PrivacyPolicyPage_Accept(object sender, EventArgs e)
        {
            // Routing rules: ToHomePage opens the home page, IsFirstUse opens the first-use page,
            // and anything else opens the login page. That includes having no user profile or a
            // failed token check.
            bool ToHomePage = false;
            bool IsFirstUse = false;

            //檢查存取記號
            App App = Xamarin.Forms.Application.Current as App;

            if (App.HasUserProfile == true)
            {
                //重取web端角色權限
                var Role = NorreDor.HealthStewardApp.App.CurrentUser.CurrentRole;
                // Revalidates the stored token with the server. Only an OK status with IsFirstUse
                // false leads to the home page.
                var LoginReturn = await LoginServices.ValidationToken(true);
                if (LoginReturn.HttpStatusCode == System.Net.HttpStatusCode.OK)
                {
                    //成功
                    if (LoginReturn.Data.IsFirstUse)
                    {
                        IsFirstUse = true;

                    }
                    else
                    {
                        ToHomePage = true;
                    }
                }
                else
                {
                    //失敗
                    IsFirstUse = false;
                    // Any non-OK status clears both flags, which sends the user to the login page.
                    ToHomePage = false;
                }

            }

            //=============================================================================
            //判斷是第一次登入畫面還是主畫面

            if(Device.RuntimePlatform == Device.iOS)
            {
                //ios健康如果沒有授權要手動拉起授權 android由登入完畢後檢查
                IHealthKitManager manager = DependencyService.Get<IHealthKitManager>();
                // iOS only. HealthKit authorization is requested only while its status is
                // NotDetermined; Android checks happen after login.
                if (manager.Authorization == iOSHealthKitAuthorizationStatus.NotDetermined)
                {
                    manager.RequestAuthorization();//沒授權會授權，有授權則沒有反應
                }
            }

            Device.BeginInvokeOnMainThread(async () =>
            {
                // The loading indicator is hidden on the main thread before any navigation
                // happens.
                await SetLoadingVisibleAsync(false);

                if (ToHomePage)
                {
                    App.GoToHomePage();
                }
                else if (IsFirstUse)
                {
                    App.GoToFirstTimeUsePage();
                }
                else
                {
                    App.GoToLoginPage();
                }
            });
            //=================================================
            //結束傳回主程式
        }

        //讀取網頁端的RSA公鑰
        private async Task<string> GetWebRsaPublicKey(string ByDevicePublicKey, byte[] ByDevicePrivateKey)
        {
            // Stays null unless the whole exchange succeeds, so callers get null on any failure
            // inside the try block.
            string PublicKey = null;

            WebApiClient WebApiClient = new WebApiClient();
            //指定傳遞Base64String格式裝置端公鑰
            DataRequest<string> DataRequest = WebApiClient.CreateDataRequest(ByDevicePublicKey);

            String URL = WebApiClient.GetUrl(ApiLocation.FirstRun);
            string DataRquestString = DralaTix.Json.JsonConvert.Serialize(DataRequest);

            byte[] Bytes = Encoding.UTF8.GetBytes(DataRquestString);

            const String CONTENT_TYPE = "application/json";

            WebRequest Request = WebRequest.Create(URL);
            Request.Method = "POST";
            Request.ContentType = CONTENT_TYPE;

            // Each request carries the device identifier, the app package name and the app version
            // as headers.
            Request.Headers.Add("X-EVRIVEX-DID", DeviceInfo.DeviceIdentifier);
            Request.Headers.Add("X-EVRIVEX-APKN", DeviceInfo.AppPackageName);
            Request.Headers.Add("X-EVRIVEX-AVER", DeviceInfo.AppVersion);

            // The body is written and its stream disposed before GetResponse is called. Errors
            // while opening the request stream are outside the try and reach the caller.
            using (Stream stream = await Request.GetRequestStreamAsync())
            {
                stream.Write(Bytes, 0, Bytes.Length);
            }

            try
            {
                // The response is read synchronously and fully copied into memory before it is
                // decrypted.
                WebResponse Response = Request.GetResponse();

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (var stream = Response.GetResponseStream())
                    {
                        stream.CopyTo(memoryStream);
                    }
                    Bytes = memoryStream.ToArray();
                }

                //利用裝置端私鑰解開加密資料
                byte[] Bytes2 = DralaTix.Security.RSA.Decrypt(Bytes, ByDevicePrivateKey);
                string Json = Encoding.UTF8.GetString(Bytes2);

                DataResponse<string> ddataResponse = DralaTix.Json.JsonConvert.Deserialize<DataResponse<string>>(Json);

                PublicKey = ddataResponse.Data;
            }
            catch (Exception ex)
            {
                // For an HTTP error with a response, the error body is read and the stream
                // disposed. PublicKey stays null, and other exceptions are also absorbed here.
                if (ex is WebException && (ex as WebException).Response != null)
                {
                    //伺服器回應失敗
                    using (Stream Stream = (ex as WebException).Response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(Stream))
                        {
                            string tt = reader.ReadToEnd();
                        }
                    }
                }
            }


            return PublicKey;
        }
    }
}
