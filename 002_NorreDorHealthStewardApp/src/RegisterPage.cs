/*
 * Runs the sign-up screen, where a user registers with email and password, through Facebook,
 * Google, LINE or Apple sign-in, or through an Evrivex card login in the external browser. Each
 * route fills the bound RegisterViewModel and ends in DoRegister. DoRegister calls the register
 * service, records privacy-policy consent and passes control to ValidateEmailPage_Completed, which
 * saves the profile and moves on to SMS confirmation or the first-time-use page. Each sign-in
 * route has a busy flag that is set when its click starts and cleared when its result is handled,
 * so a second sign-in cannot start meanwhile. The card route spans two calls:
 * StandardRaisedButton_Clicked stores a request code in a static property and leaves its flag set,
 * and the next OnAppearing uses both to finish registration.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DralaTix.OAuth;
using DralaTix.OAuth.Login;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPage : StandardPage
    {
        /// <summary>
        /// Set by the first instance that appears and never replaced or cleared here, so later
        /// instances leave it pointing at the first one.
        /// </summary>
        public static RegisterPage InstancePage;

        /// <summary>
        /// Login data from the last successful registration. ValidateEmailPage_Completed builds the
        /// user profile from it, so DoRegister must set it before that handler runs.
        /// </summary>
        private LoginResponseViewModel _ResponseViewModel = null;
        /// <summary>
        /// Busy flags, one per sign-in route. Each is set when its click starts and cleared when
        /// that route's result has been handled.
        /// </summary>
        private bool _RegisterButtonExecuting = false;
        private bool _FacebookButtonExecuting = false;
        private bool _GoogleButtonExecuting = false;
        private bool _LineButtonExecuting = false;

        private LoginPage _LoginPage;
        private ShortMessageConfirmPage _ShortMessageConfirmPage;

        /// <summary>
        /// Privacy policy cached so DoRegister can record consent without fetching it again. It is
        /// replaced each time the user opens the policy.
        /// </summary>
        private PrivacyPolicyResponseViewModel _TextTemplateResponseViewModel = null;

        /// <summary>
        /// True while any of these four flags is set. The card flag and Apple sign-in are not
        /// included, so they never block these buttons.
        /// </summary>
        public bool ButtonActionExecuting => (_RegisterButtonExecuting | _FacebookButtonExecuting | _GoogleButtonExecuting | _LineButtonExecuting);

        private const string EvrivexCardUrl = "https://card.citycard.example/ap/rwd_login.aspx?";
        /// <summary>
        /// Static so the code survives the trip out to the external browser and back. It is cleared
        /// after each registration attempt that uses it.
        /// </summary>
        public static string EvrivexCardRequestCode { get; set; }
        /// <summary>
        /// Stays true after the browser opens so DoLoginByAppLinkAsync knows a card login is
        /// pending.
        /// </summary>
        private bool _EvrivexCardButtonExecuting = false;

        #region RegisterPage初始化
        public RegisterPage(LoginPage ByPage)
        {
            InitializeComponent();

            // The alert overlay that shows the privacy policy starts hidden.
            this.ShowAlertView = false;

            // PreClicked handlers run before a sign-in starts and can cancel it by setting
            // e.Cancel.
            Button_LINE.PreClicked += Button_LINE_Clicked;
            Button_Google.PreClicked += Button_Google_Clicked;
            Button_Facebook.PreClicked += Button_Facebook_Clicked;

            _LoginPage = ByPage;

            var Model = new RegisterViewModel();
            this.BindingContext = Model;

            // On iOS, LINE is hidden and Apple is shown only when the service reports it is
            // available. On other platforms, Apple is hidden.
            if (Device.RuntimePlatform == Device.iOS)
            {
                Button_LINE.IsVisible = false;
                var Service = DependencyService.Get<IAppleSignInService>();
                Button_Apple.IsVisible = Service.IsAvailable;
            }
            else
            {
                Button_Apple.IsVisible = false;
            }
        }
        /// <summary>
        /// Same setup as the other constructor, without storing a login page.
        /// </summary>
        public RegisterPage()
        {
            InitializeComponent();

            this.ShowAlertView = false;

            Button_LINE.PreClicked += Button_LINE_Clicked;
            Button_Google.PreClicked += Button_Google_Clicked;
            Button_Facebook.PreClicked += Button_Facebook_Clicked;

            var Model = new RegisterViewModel();
            this.BindingContext = Model;

            if (Device.RuntimePlatform == Device.iOS)
            {
                Button_LINE.IsVisible = false;
                var Service = DependencyService.Get<IAppleSignInService>();
                Button_Apple.IsVisible = Service.IsAvailable;
            }
            else
            {
                Button_Apple.IsVisible = false;
            }
        }

        /// <summary>
        /// async void override, so the base page does not wait for the card-login check to finish.
        /// </summary>
        protected override async void OnAppearing()
        {
            if (InstancePage == null)
            {
                InstancePage = this;
            }
            // Completes a pending card login when the user returns from the external browser. The
            // flag is reset afterwards, so a leftover code is ignored on a later appearance unless
            // a new click sets the flag again.
            await this.DoLoginByAppLinkAsync();

            _EvrivexCardButtonExecuting = false;
        }
        #endregion

        #region DoRegister
        /// <summary>
        /// Shared registration step for every route. It adds the push token and device info, calls
        /// the service, and on success records consent and picks the next page from BindingType.
        /// </summary>
        private async Task DoRegister(RegisterViewModel ByViewModel)
        {
            ByViewModel.NotificationToken = Globals.NotificationToken;
            Globals.SetDeviceInfo(ByViewModel);

            this.ShowLoadingUI = true;
            RegisterResult Result;
            // The finally block turns the loading indicator off on success and on failure. A
            // service exception still reaches the caller, which logs it and shows it.
            try
            {
                Result = await Services.RegisterServices.Register(ByViewModel);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.ShowLoadingUI = false;
            }


            if (Result.Status == AppRegisterHandleStatus.Successful)
            {
                var LoginData = Result.Data;
                _ResponseViewModel = LoginData;

                // Reuses the policy fetched when the user opened it; otherwise it is fetched here.
                // If that fetch fails, GetLatestContent has already shown a message.
                if (_TextTemplateResponseViewModel == null)
                {
                    _TextTemplateResponseViewModel = await GetLatestContent();
                }

                // With no policy to record, registration goes on without a consent record.
                if (_TextTemplateResponseViewModel != null)
                {
                    var PrivacyPolicyInfoModel = new PrivacyPolicyInfo()
                    {
                        RowId = _TextTemplateResponseViewModel.PrivacyPolicyRowId,
                        Version = _TextTemplateResponseViewModel.PrivacyPolicyVersion,
                        EffectDateBegin = _TextTemplateResponseViewModel.PrivacyPolicyEffectDateBegin,
                        EffectDateEnd = _TextTemplateResponseViewModel.PrivacyPolicyEffectDateEnd,
                        AgreeDateTime = DateTime.Now
                    };
                    // Consent is kept under the "PrivacyPolicyInfo" key, with the current local
                    // time as the agreement time.
                    TempPropertyManager.Set<PrivacyPolicyInfo>("PrivacyPolicyInfo", PrivacyPolicyInfoModel);
                }


                // Unknown marks the email-and-password route, where the user confirms the email on
                // a modal page whose Completed event continues the flow. Other routes skip that
                // page and call the handler directly, passing the binding type as sender.
                if (ByViewModel.BindingType == AccountBindingType.Unknown)
                {
                    var Page = new ValidateEmailPage(LoginData.AccountRowId);
                    Page.Completed += ValidateEmailPage_Completed;

                    await Navigation.PushModalAsync(Page);
                }
                else
                {
                    ValidateEmailPage_Completed(ByViewModel.BindingType, EventArgs.Empty);
                }
            }
            else
            {
                // A failed registration shows the server's message and stays on this page.
                await ShowMessage(Result.Message);
            }
        }

        /// <summary>
        /// Saves the registered profile, then goes to the first-time-use page for Evrivex or to SMS
        /// confirmation for everything else.
        /// </summary>
        private async void ValidateEmailPage_Completed(object sender, EventArgs e)
        {
            // The profile is saved with the Favorer role before any navigation, so the following
            // pages can read it.
            var Profile = UserProfile.Load(this._ResponseViewModel);
            Profile.CurrentRole = Role.Favorer;
            await Profile.Save();

            // From DoRegister, sender is the boxed binding type; any other sender gives null and
            // takes the SMS branch. For example, Evrivex goes straight to first-time use, while
            // Google goes to SMS confirmation.
            var Type = (sender as AccountBindingType?);
            if (Type == AccountBindingType.Evrivex)
            {
                (Application.Current as App).GoToFirstTimeUsePage();
            }
            else
            {

                // Created and subscribed only once, so repeated registrations reuse the page
                // without adding more Completed handlers.
                if (_ShortMessageConfirmPage == null)
                {
                    _ShortMessageConfirmPage = new ShortMessageConfirmPage();
                    _ShortMessageConfirmPage.Completed += OnShortMessageConfirmPageCompleted;
                }

                // Wrapped in a navigation page and pushed modally;
                // OnShortMessageConfirmPageCompleted pops it again.
                var NavPage = new ExtendNavigationPage(_ShortMessageConfirmPage);
                await Navigation.PushModalAsync(NavPage);
            }
        }

        private async void OnShortMessageConfirmPageCompleted(object sender, EventArgs e)
        {
            // The SMS modal is popped before the app switches to the first-time-use page.
            await Navigation.PopModalAsync();
            (Application.Current as App).GoToFirstTimeUsePage();
        }
        #endregion

        private async void OnRegisterButtonClicked(object sender, EventArgs e)
        {
            var Model = this.BindingContext as RegisterViewModel;

            if (Model == null)
            {
                return;
            }

            // Taps are ignored while any sign-in route is running.
            if (ButtonActionExecuting)
            {
                return;
            };

            // Checks run in this order: email entered, email format, password entered, password
            // matches its confirmation. The first check that fails shows its message and stops.
            if (string.IsNullOrEmpty(Model.Account))
            {
                await ShowMessage("請輸入電子郵件信箱");
                return;
            }

            if (Commons.CheckEmailFormat(Model.Account) == false)
            {
                await ShowMessage("不是正確的電子郵件格式");
                return;
            }

            if (string.IsNullOrEmpty(Model.Passcode))
            {
                await ShowMessage("請輸入密碼");
                return;
            }

            if (Model.Passcode == Model.ConfirmPasscode)
            {
                // Unknown routes DoRegister into the email-validation step.
                Model.BindingType = AccountBindingType.Unknown;
                _RegisterButtonExecuting = true;

                try
                {
                    await DoRegister(Model);
                }
                catch (Exception ex)
                {
                    // The exception is logged without awaiting, before the error is shown.
                    Logs.LogOfExceptionAsync(ex, false);

                    await ShowErrorMessage(ex);
                    return;
                }
                finally
                {
                    // Cleared in finally, so the flag is reset even when the catch block returns.
                    _RegisterButtonExecuting = false;
                }
            }
            else
            {
                await ShowMessage("密碼與確認密碼不符");
            }

        }

        /// <summary>
        /// Pre-click guard that refuses a sign-in while any route is busy; otherwise it marks the
        /// tapped button's route as running. A sender other than the three buttons is allowed
        /// through without setting a flag.
        /// </summary>
        private void OnFacebookClicked(object sender, CancelEventArgs e)
        {
            if (ButtonActionExecuting)
            {
                e.Cancel = true;
                return;
            }

            if (sender.Equals(Button_Facebook))
            {
                _FacebookButtonExecuting = true;
                return;
            }

            if (sender.Equals(Button_Google))
            {
                _GoogleButtonExecuting = true;
                return;
            }

            if (sender.Equals(Button_LINE))
            {
                _LineButtonExecuting = true;
                return;
            }
        }

        /// <summary>
        /// Always fetches the policy again so the text shown is current. The result replaces the
        /// cache that DoRegister uses for consent.
        /// </summary>
        public async void PrivacyContent_OnTapped(object sender, EventArgs e)
        {
            this.ShowLoadingUI = true;

            _TextTemplateResponseViewModel = await GetLatestContent();
            this.ShowLoadingUI = false;

            // On null, GetLatestContent has already told the user, so the overlay stays closed.
            if (_TextTemplateResponseViewModel == null)
            {
                return;
            }

            PrivacyContent_Data.BindingContext = _TextTemplateResponseViewModel;
            PrivacyContent_Data.IsVisible = true;
            this.ShowAlertView = true;
            // The policy HTML is rendered in the web view inside the overlay.
            WebView_PrivacyPolicy.Source = new HtmlWebViewSource()
            {
                Html = _TextTemplateResponseViewModel.PrivacyPolicyContent
            };
        }

        /// <summary>
        /// Returns null on failure after showing a message, so callers must handle null.
        /// </summary>
        private async Task<PrivacyPolicyResponseViewModel> GetLatestContent()
        {
            var Result = await Globals.GetPrivacyPolicy();
            if (Result == null)
            {
                await this.ShowMessage($"無法取得{"隱私權政策"}的資料，請稍後再試");
            }
            return Result;
        }

        /// <summary>
        /// Tapping outside the overlay closes the privacy policy.
        /// </summary>
        protected override void DoAlertViewEmptyAreaTapped()
        {
            this.ShowAlertView = false;
        }

        #region CommunityLogin
        /// <summary>
        /// Maps the button that finished signing in to its binding type. Any other sender leaves
        /// Type at its default, and the callback is dropped.
        /// </summary>
        private void OnFacebookCompleted(object sender, LoginCompletedEventArgs e)
        {
            var Type = default(AccountBindingType);
            if (sender.Equals(Button_Facebook))
            {
                Type = AccountBindingType.Facebook;
            }
            else if (sender.Equals(Button_Google))
            {
                Type = AccountBindingType.Google;
            }

            if (Type == default(AccountBindingType))
            {
                return;
            }

            OnCommunityLogin(Type, e);
        }

        /// <summary>
        /// Shared finish for third-party sign-ins. On success it fills the model and registers; on
        /// failure it shows a message only for Error status, so Canceled and other statuses end
        /// silently. Both paths clear the flag for the route.
        /// </summary>
        private async void OnCommunityLogin(AccountBindingType ByType, LoginCompletedEventArgs e)
        {
            AccountBindingType Type = ByType;

            if (e.Status == LoginStatus.Successful)
            {
                var Model = this.BindingContext as RegisterViewModel;
                if (Model == null)
                {
                    return;
                }
                if (e.Account == null)
                {
                    await ShowMessage("無法取得授權的資料");
                    return;
                }


                // Only the Apple user id is also kept in TempPropertyManager.
                var UserId = e.Account.Id;
                if (ByType == AccountBindingType.Apple)
                {
                    TempPropertyManager.AppleUserId = UserId;
                }
                var Token = e.Account.Token;


                // Email and password are cleared so the model carries only the provider identity.
                // Email, name and picture come from the provider account.
                Model.Account = string.Empty;
                Model.Passcode = string.Empty;
                Model.Email = e.Account.Email;
                Model.Name = e.Account.DisplayName;
                Model.PictureUrl = e.Account.Picture;
                Model.BindingType = Type;
                Model.BindingUserId = UserId;
                Model.BindingToken = Token;

                try
                {
                    await DoRegister(Model);
                }
                catch (Exception ex)
                {
                    Logs.LogOfExceptionAsync(ex, false);

                    await ShowErrorMessage(ex);
                    return;
                }
                finally
                {
                    // Apple has no busy flag, so it falls to the default case.
                    switch (Type)
                    {
                        case AccountBindingType.Facebook:
                            _FacebookButtonExecuting = false;
                            break;
                        case AccountBindingType.Google:
                            _GoogleButtonExecuting = false;
                            break;
                        case AccountBindingType.Line:
                            _LineButtonExecuting = false;
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                switch (e.Status)
                {
                    case LoginStatus.Error:
                        if (e.Error != null)
                        {
                            await ShowMessage("無法取得您的授權");
                            Logs.LogOfExceptionAsync(e.Error, false);
                        }
                        else
                        {
                            await ShowMessage("發生不明錯誤");
                        }
                        break;
                    default:
                        break;
                }

                switch (Type)
                {
                    case AccountBindingType.Facebook:
                        _FacebookButtonExecuting = false;
                        break;
                    case AccountBindingType.Google:
                        _GoogleButtonExecuting = false;
                        break;
                    case AccountBindingType.Line:
                        _LineButtonExecuting = false;
                        break;
                    default:
                        break;
                }
            }

            return;
        }
        #endregion

        #region SignInManagerComplete

        /// <summary>
        /// Handles the LINE sign-in result and forwards a success to the shared community-login
        /// path.
        /// </summary>
        private async void OnSignInManagerCompleted(object sender, LoginCompletedEventArgs e)
        {
            Logs.LogOfTraceAsync("RegisterPage", "OnSignInManagerCompleted", "1", e.Status.ToString());

            if (e.Status == LoginStatus.Successful)
            {
                Logs.LogOfTraceAsync("RegisterPage", "OnSignInManagerCompleted", "2", e.Account.Id);

                try
                {
                    Logs.LogOfTraceAsync("RegisterPage", "OnSignInManagerCompleted", "3", e.Account.Id);

                    // OnCommunityLogin is async void, so this call returns at its first await
                    // without a task to wait on. That method handles its own registration errors
                    // and clears the LINE flag itself.
                    OnCommunityLogin(AccountBindingType.Line, e);

                    Logs.LogOfTraceAsync("RegisterPage", "OnSignInManagerCompleted", "4", e.Account.Id);
                }
                catch (Exception ex)
                {
                    Logs.LogOfExceptionAsync(ex, false);

                    await ShowErrorMessage(ex);

                    return;
                }
                finally
                {
                    _LineButtonExecuting = false;
                }
            }
            else
            {
                Logs.LogOfTraceAsync("RegisterPage", "OnSignInManagerCompleted", "9", "Error+status" + e.Status);

                switch (e.Status)
                {
                    case LoginStatus.Error:

                        if (e.Error != null)
                        {
                            await ShowMessage("無法取得您的授權");
                            Logs.LogOfExceptionAsync(e.Error, false);
                        }
                        else
                        {
                            await ShowMessage("發生不明錯誤");
                        }

                        break;
                    default:
                        break;
                }

                // The LINE flag is cleared after a failed or canceled sign-in.
                _LineButtonExecuting = false;
            }

            return;
        }

        #endregion

        /// <summary>
        /// Runs Apple sign-in through the platform service and forwards the result as a
        /// LoginCompletedEventArgs.
        /// </summary>
        private async void Button_Apple_Clicked(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform != Device.iOS)
            {
                return;
            }


            Exception Error = null;
            Account Account = null;
            // The loading indicator is on while the Apple sign-in runs.
            await this.SetLoadingVisibleAsync(true);
            try
            {
                var Service = DependencyService.Get<IAppleSignInService>();
                Account = await Service.LoginAsync();
            }
            catch (Exception ex)
            {
                Error = ex;
            }
            // Reached even when sign-in throws, because the exception is caught above.
            await this.SetLoadingVisibleAsync(false);

            var Type = AccountBindingType.Apple;
            var Status = LoginStatus.Unknown;

            if (Error != null)
            {
                Logs.LogOfExceptionAsync(Error, true);
            }

            // A null account means Canceled, even when an exception was caught. Since
            // OnCommunityLogin shows messages only for Error status, a failed Apple sign-in is
            // logged but no message is shown.
            if (Account == null)
            {
                Status = LoginStatus.Canceled;
            }
            else
            {
                Status = LoginStatus.Successful;
            }

            var EventArgsModel = new LoginCompletedEventArgs(Status, Account, Error);
            OnCommunityLogin(Type, EventArgsModel);
        }

        #region Async
        private async Task Button_LINE_Clicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_LineButtonExecuting == true)
            {
                e.Cancel = true;

                await ShowMessage("稍候一下", "目前動作正在執行，請稍候一下");
                return;
            }

            _LineButtonExecuting = true;
        }

        private async Task Button_Google_Clicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_GoogleButtonExecuting == true)
            {
                e.Cancel = true;

                await ShowMessage("稍候一下", "目前動作正在執行，請稍候一下");
                return;
            }

            _GoogleButtonExecuting = true;
        }

        private async Task Button_Facebook_Clicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_FacebookButtonExecuting == true)
            {
                e.Cancel = true;

                await ShowMessage("稍候一下", "目前動作正在執行，請稍候一下");
                return;
            }

            _FacebookButtonExecuting = true;
        }
        #endregion

        /// <summary>
        /// Starts the card login: gets a request code, stores it, and opens the card login in the
        /// external browser.
        /// </summary>
        private async void StandardRaisedButton_Clicked(object sender, EventArgs e)
        {
            // A second tap is ignored while a card login is pending.
            if (_EvrivexCardButtonExecuting == true)
            {
                return;
            }
            _EvrivexCardButtonExecuting = true;

            // Stored statically; when the return URL brings the user back, DoLoginByAppLinkAsync
            // reads it.
            RegisterPage.EvrivexCardRequestCode = await Services.LoginServices.GetRequestCode();
            var Url = EvrivexCardUrl
                + "requestcode=" + RegisterPage.EvrivexCardRequestCode
                + "&service=YOUR_CARD_SERVICE_ID"
                + "&authtype=app"
                + "&returnurl=https://steward.health.example/Members/MemeberLogin/StewardGoRegist";
            // The external browser takes the user out of the app; the registration continues from
            // OnAppearing on return.
            await Browser.OpenAsync(Url, BrowserLaunchMode.External);
        }

        /// <summary>
        /// Exchanges the request code for the card identity and registers with it.
        /// </summary>
        private async Task DoStewardAuthByRequestCode(string ByRequestCode)
        {
            this.ShowLoadingUI = true;
            _EvrivexCardButtonExecuting = true;
            try
            {
                Logs.LogOfTraceAsync("LoginPage", "DoStewardAuthByRequestCode", "1");
                var Result = await Services.LoginServices.RegistByRequestCode(ByRequestCode);
                // Checked in this order: no result, no model, empty IdNo, then a non-empty
                // Message, which is shown as the server's reason.
                if (Result == null)
                {
                    await ShowMessage("無法取得授權的資料");
                    return;
                }
                var Model = this.BindingContext as RegisterViewModel;
                if (Model == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(Result.IdNo))
                {
                    await ShowMessage("無法取得授權的資料");
                    return;
                }
                if (!string.IsNullOrEmpty(Result.Message))
                {
                    await ShowMessage(Result.Message);
                    return;
                }

                Model.Account = string.Empty;
                Model.Passcode = string.Empty;
                Model.Email = Result.Email;
                Model.Name = Result.Name;
                // The Evrivex binding makes ValidateEmailPage_Completed go straight to the
                // first-time-use page, skipping SMS confirmation.
                Model.BindingType = AccountBindingType.Evrivex;
                Model.BindingUserId = Result.IdNo;
                Model.BindingToken = Result.Token;

                await DoRegister(Model);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // The code is cleared so a later appearance cannot reuse it.
                this.ShowLoadingUI = false;
                _EvrivexCardButtonExecuting = false;
                RegisterPage.EvrivexCardRequestCode = string.Empty;
            }
        }

        /// <summary>
        /// Runs the card registration only when both the pending flag and a request code are
        /// present.
        /// </summary>
        public async Task DoLoginByAppLinkAsync()
        {
            Logs.LogOfTraceAsync("RegisterPage", "DoLoginByAppLinkAsync", "BeforeChcek_EvrivexCardRequestCode__EvrivexCardButtonExecuting", RegisterPage.EvrivexCardRequestCode + _EvrivexCardButtonExecuting);
            if (_EvrivexCardButtonExecuting == true &&
                !string.IsNullOrEmpty(RegisterPage.EvrivexCardRequestCode))
            {
                await DoStewardAuthByRequestCode(RegisterPage.EvrivexCardRequestCode);
            }

            // Reset whether or not a login ran.
            _EvrivexCardButtonExecuting = false;
        }
    }
}
