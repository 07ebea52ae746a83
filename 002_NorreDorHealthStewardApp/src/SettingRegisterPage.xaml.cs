/*
 * Registers a new account by e-mail from a page bound to a RegisterViewModel. The button handler
 * checks the account, passcode and confirmation, marks the binding as e-mail, then DoRegister
 * sends the model with the notification token to the registration service while a loading
 * indicator shows. On an OK reply it raises Completed and opens an e-mail validation page modally.
 * When that page completes, the user is told to log in again, logged out and sent to the login
 * page.
 */
using System;
using System.Net;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaTix.Net;

using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.ViewModels;
using NorreDor.HealthStewardApp.Services;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingRegisterPage : StandardPage
    {
        /// <summary>
        /// Raised once the service accepts the registration, before e-mail validation has happened.
        /// </summary>
        public event EventHandler Completed;

        public SettingRegisterPage()
        {
            InitializeComponent();
            // The XAML bindings fill this fresh model with the account, passcode and confirmation.
            RegisterViewModel LocalViewModel = new RegisterViewModel();
            BindingContext = LocalViewModel;
        }

        private async void OnRegisterButtonClicked(object sender, EventArgs e)
        {
            RegisterViewModel LocalViewModel = BindingContext as RegisterViewModel;
            // A binding context that is not a RegisterViewModel makes the click do nothing.
            if (LocalViewModel == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(LocalViewModel.Account)==true)
            {
                await ShowMessage("請輸入電子郵件信箱");
                return;
            }
            if (string.IsNullOrEmpty(LocalViewModel.Passcode) == true)
            {
                await ShowMessage("請輸入密碼");
                return;
            }
            // Compares by value; since the passcode is non-empty here, a null confirmation fails.
            if (object.Equals(LocalViewModel.Passcode,LocalViewModel.ConfirmPasscode)==false)
            {
                await ShowMessage("密碼與確認密碼不符");
                return;
            }
            LocalViewModel.BindingType = AccountBindingType.Email;
            try
            {
                await DoRegister(LocalViewModel);
            }
            catch(Exception ex) 
            {
                Logs.LogOfExceptionAsync(ex, false);
                // DoRegister's finally has already hidden the loading indicator by the time this
                // runs.
                await ShowErrorMessage(ex);
                return;
            }
        }

        /// <summary>
        /// 執行註冊
        /// </summary>
        private async Task DoRegister(RegisterViewModel ByViewModel)
        {
            ByViewModel.NotificationToken = Globals.NotificationToken;
            ShowLoadingUI = true;
            DataResponse<string> Response;
            try
            {
                Response = await RegisterServices.RegisterEmail(ByViewModel);
                //驗證回應
                if (await CheckAuthorization(Response, true) == false)
                {
                    return;
                }
                //判斷回應狀態
                if (Response.StatusCode != HttpStatusCode.OK)
                {
                    // The user stays on this page and can try again.
                    await ShowMessage(Response.Message);
                    return;
                }
                // The e-mail login is registered: the page that opened this one goes on from here.
                Completed?.Invoke(this, EventArgs.Empty);
                //進入驗證畫面
                ValidateEmailPage ValidatePage = new ValidateEmailPage(Response.Data);
                ValidatePage.Completed += ValidateEmailPage_Completed;
                await Navigation.PushModalAsync(ValidatePage);
            }
            catch
            {
                // Rethrown unchanged so the click handler logs and shows it.
                throw;
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void ValidateEmailPage_Completed(object sender, EventArgs e)
        {
            await ShowMessage("成功註冊，請重新登入");
            App App = Application.Current as App;
            ShowLoadingUI = true;
            // The session is cleared before returning to the login page.
            await LoginServices.Logout();
            ShowLoadingUI = false;
            App.GoToLoginPage();
        }
    }
}
