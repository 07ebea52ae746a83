using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DralaTix.OAuth;
using DralaTix.OAuth.Login;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 登入: account and passcode, Facebook/Google/LINE/Apple or the citizen card (市民卡), through
    /// LoginServices; a signed-in profile is saved and the app goes on to the first-time setup or
    /// the home page. Also leads to RegisterPage and ForgetPasscodePage.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : StandardPage
    {
        /// <summary>
        /// The login page shown last; App drives it when a citizen-card app link comes in.
        /// </summary>
        public static LoginPage InstancePage;

        /// <summary>
        /// The citizen card's authorization id from an app link (the older card login); used and
        /// emptied on the next appearance.
        /// </summary>
        public static string AuthID { get; set; }

        /// <summary>
        /// Static so the value survives while the app is in the external browser: set by the card
        /// button (or an app link) and emptied after each attempt.
        /// </summary>
        public static string EvrivexCardRequestCode { get; set; }

        private const string EvrivexCardUrl = "https://card.citycard.example/ap/rwd_login.aspx?";

        private bool _LoginExecuting = false;
        private bool _EvrivexCardButtonExecuting = false;

        public LoginPage()
        {
            InitializeComponent();
            BindingContext = new LoginViewModel();

            Button_Facebook.PreClicked += OnSocialButtonPreClicked;
            Button_Google.PreClicked += OnSocialButtonPreClicked;
            Button_LINE.PreClicked += OnSocialButtonPreClicked;

            // As on RegisterPage: no LINE on iOS, Apple only on iOS where the service offers it.
            if (Device.RuntimePlatform == Device.iOS)
            {
                Button_LINE.IsVisible = false;
                Button_Apple.IsVisible = DependencyService.Get<IAppleSignInService>().IsAvailable;
            }
            else
            {
                Button_Apple.IsVisible = false;
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            InstancePage = this;
            // Coming back from the citizen card's browser login goes on with its code here.
            await DoLoginByAppLinkAsync();
        }

        /// <summary>
        /// Signs in with the citizen card when an app link brought its authorization id, or when
        /// this page's card button sent the user to the browser and a request code is held.
        /// </summary>
        public async Task DoLoginByAppLinkAsync()
        {
            try
            {
                if (!string.IsNullOrEmpty(AuthID))
                {
                    string Code = AuthID;
                    AuthID = string.Empty;
                    await DoLoginByEvrivexCard(await LoginServices.LoginByAuthId(Code));
                }
                else if (_EvrivexCardButtonExecuting && !string.IsNullOrEmpty(EvrivexCardRequestCode))
                {
                    string Code = EvrivexCardRequestCode;
                    EvrivexCardRequestCode = string.Empty;
                    await DoLoginByEvrivexCard(await LoginServices.LoginByRequestCode(Code));
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                _EvrivexCardButtonExecuting = false;
            }
        }

        private async Task DoLoginByEvrivexCard(EvrivexCardMemberData ByData)
        {
            if (ByData == null || string.IsNullOrEmpty(ByData.IdNo))
            {
                await ShowMessage("無法取得授權的資料");
                return;
            }
            if (!string.IsNullOrEmpty(ByData.Message))
            {
                await ShowMessage(ByData.Message);
                return;
            }
            await DoLogin(new LoginViewModel()
            {
                BindingType = AccountBindingType.Evrivex,
                BindingUserId = ByData.IdNo,
                BindingToken = ByData.Token,
                Email = ByData.Email,
                Name = ByData.Name
            });
        }

        /// <summary>
        /// Signs in; the profile keeps the account's first role current, the one the web API's new
        /// session acts in (切換角色 changes it later).
        /// </summary>
        private async Task DoLogin(LoginViewModel ByViewModel)
        {
            LoginResult Result;
            await SetLoadingVisibleAsync(true);
            try
            {
                Result = await LoginServices.Login(ByViewModel);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }

            if (Result.Data == null)
            {
                await ShowMessage(Result.Message ?? "登入失敗，請稍後再試");
                return;
            }
            var Profile = UserProfile.Load(Result.Data);
            Profile.CurrentRole = Profile.Roles == null ? Role.None : Profile.Roles[0];
            await Profile.Save();

            var App = Application.Current as App;
            if (Result.Data.IsFirstUse)
            {
                App.GoToFirstTimeUsePage();
            }
            else
            {
                App.GoToHomePage();
            }
        }

        private async void OnLoginButtonClicked(object sender, EventArgs e)
        {
            if (_LoginExecuting)
            {
                return;
            }
            _LoginExecuting = true;
            try
            {
                await DoLogin(BindingContext as LoginViewModel);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                _LoginExecuting = false;
            }
        }

        private async void OnForgetPasscodeClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ForgetPasscodePage());
        }

        private async void OnRegisterClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new RegisterPage(this));
        }

        /// <summary>
        /// A tap while a login runs cancels the new sign-in and only asks the user to wait.
        /// </summary>
        private async Task OnSocialButtonPreClicked(object sender, CancelEventArgs e)
        {
            if (_LoginExecuting)
            {
                e.Cancel = true;
                await ShowMessage("稍候一下", "目前動作正在執行，請稍候一下");
                return;
            }
            _LoginExecuting = true;
        }

        private async void OnSignInCompleted(object sender, LoginCompletedEventArgs e)
        {
            try
            {
                if (e.Status == LoginStatus.Successful)
                {
                    var Type = sender == Button_Facebook ? AccountBindingType.Facebook : sender == Button_Google ? AccountBindingType.Google : AccountBindingType.Line;
                    await DoLoginBySocialAccount(Type, e.Account);
                }
                else if (e.Status == LoginStatus.Error)
                {
                    // Cancelled and other outcomes end quietly.
                    if (e.Error != null)
                    {
                        Logs.LogOfExceptionAsync(e.Error, false);
                    }
                    await ShowMessage(e.Error != null ? "無法取得您的授權" : "發生不明錯誤");
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                _LoginExecuting = false;
            }
        }

        private async Task DoLoginBySocialAccount(AccountBindingType ByType, Account ByAccount)
        {
            if (ByAccount == null)
            {
                await ShowMessage("無法取得授權的資料");
                return;
            }
            await DoLogin(new LoginViewModel()
            {
                BindingType = ByType,
                BindingUserId = ByAccount.Id,
                BindingToken = ByAccount.Token,
                Email = ByAccount.Email,
                Name = ByAccount.DisplayName,
                PictureUrl = ByAccount.Picture
            });
        }

        private async void OnAppleButtonClicked(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform != Device.iOS || _LoginExecuting)
            {
                return;
            }
            _LoginExecuting = true;
            try
            {
                var Account = await DependencyService.Get<IAppleSignInService>().LoginAsync();
                if (Account != null)
                {
                    TempPropertyManager.AppleUserId = Account.Id;
                }
                await DoLoginBySocialAccount(AccountBindingType.Apple, Account);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                _LoginExecuting = false;
            }
        }

        private async void OnEvrivexCardButtonClicked(object sender, EventArgs e)
        {
            if (_EvrivexCardButtonExecuting)
            {
                return;
            }
            _EvrivexCardButtonExecuting = true;
            try
            {
                // The code is kept before the browser opens: the page exchanges it when it
                // appears again (or App hands it in from the app link).
                EvrivexCardRequestCode = await LoginServices.GetRequestCode();
                await Browser.OpenAsync(EvrivexCardUrl
                    + "requestcode=" + EvrivexCardRequestCode
                    + "&service=YOUR_CARD_SERVICE_ID"
                    + "&authtype=app"
                    + "&returnurl=https://steward.health.example/Members/MemeberLogin/StewardLogin", BrowserLaunchMode.External);
            }
            catch (Exception ex)
            {
                _EvrivexCardButtonExecuting = false;
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
        }
    }
}
