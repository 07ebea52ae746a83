/*
 * Runs a two-step SMS verification: the user enters an ID number and phone number, asks the server
 * to send a code, then submits that code to confirm. SendShortMessage validates the input, applies
 * a five-minute resend cooldown and, on success, enables the code box. ConfirmShortMessage and
 * OnRightButtonClicked post the same confirmation request; a successful result sets Confirmed and
 * raises Completed. The ButtonExecuting flags keep a send and a confirm from overlapping, and the
 * left button lets the user skip the step.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaTix.Net;
using DralaTix.Validation;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShortMessageConfirmPage : DualButtonPage
    {
        /// <summary>
        /// Static, so the cooldown timestamp is shared by every instance of this page and outlives
        /// any single page.
        /// </summary>
        static DateTime? _SendDateTime;
        private bool _SendButtinExecuting;
        private bool _ConfirmButtinExecuting;
        private bool _Confirmed = false;

        /// <summary>
        /// True while a send or a confirm request is in flight; each handler returns at once when
        /// it is set, so a second tap cannot start another request.
        /// </summary>
        private bool ButtonExecuting
        {
            get
            {
                return _SendButtinExecuting || _ConfirmButtinExecuting;
            }
        }
        /// <summary>
        /// Set only when the server answers OK, and set before Completed is raised, so a Completed
        /// handler can read it to tell a successful confirmation from a skip.
        /// </summary>
        public bool Confirmed
        {
            get
            {
                return _Confirmed;
            }
        }

        /// <summary>
        /// Raised after a successful confirmation or when the user skips with the left button.
        /// </summary>
        public event EventHandler Completed;

        public ShortMessageConfirmPage()
        {
            InitializeComponent();
            this.LeftButton.Text = "略過此步驟";
            this.RightButton.Text = "認證";
        }
        /// <summary>
        /// Checks run in order: ID present, ID format, phone present, cooldown, phone format. Each
        /// failure shows a message and stops before any request is sent.
        /// </summary>
        private async void SendShortMessage(object sender, EventArgs e)
        {
            if (ButtonExecuting)
                return;

            if (string.IsNullOrEmpty(TextBox_IdNo.Text))
            {
                await this.ShowMessage("請輸入身分證字號");
                return;
            }
            if (Validates.CheckIdNo(TextBox_IdNo.Text) != IdNoValidateResult.Normal)
            {
                await this.ShowMessage("身分證字號格式錯誤");
                return;
            }
            if (string.IsNullOrEmpty(TextBox_PhoneNumber.Text))
            {
                await this.ShowMessage("請輸入手機號碼");
                return;
            }
            // Blocks resending within five minutes of the last successful send. Convert.ToInt32
            // rounds to the nearest whole number, so 2.4 minutes shows 5 - 2 = 3 minutes. At 4.6
            // minutes it rounds to 5, leaving 0, so the seconds branch shows 300 - 276 = 24
            // seconds.
            if (_SendDateTime != null)
            {
                TimeSpan timeSpan = DateTime.Now - _SendDateTime.Value;
                if (timeSpan.TotalMinutes < 5)
                {
                    if (5 - Convert.ToInt32(timeSpan.TotalMinutes) > 0)
                        await this.ShowMessage($"請 {5 - Convert.ToInt32(timeSpan.TotalMinutes)} 分鐘後再重新發送!");
                    else
                        await this.ShowMessage($"請 {300 - Convert.ToInt32(timeSpan.TotalSeconds)} 秒後再重新發送!");
                    return;
                }
            }
            // A number that is not ten digits starting with 09 only triggers a warning; the user
            // may confirm and send anyway.
            if (TextBox_PhoneNumber.Text.Length != 10 || !TextBox_PhoneNumber.Text.StartsWith("09"))
            {
                if (!await this.ShowConfirm("您的手機號碼格式不對，確定要使用這個號碼驗證嗎？", "我確定", "再考慮一下"))
                {
                    return;
                }
            }
            // The loading UI and the executing flag are set here and cleared in the finally block,
            // so they reset whatever the outcome.
            this.ShowLoadingUI = true;
            this._SendButtinExecuting = true;
            var viewModel = new SendMessageRequestViewModel();
            viewModel.PhoneNumber = this.TextBox_PhoneNumber.Text;
            viewModel.IdNo = this.TextBox_IdNo.Text;

            string authenticationToken = App.CurrentUser.Token;
            WebApiClient webApiClient = new WebApiClient();
            DralaTix.Net.DataRequest webRequest = webApiClient.CreateDataRequest(authenticationToken, viewModel);

            try
            {
                var webResponse = await webApiClient.PostAsync<SendLongDistanceResult>(ApiLocation.SmsAccountSend, webRequest);

                switch (webResponse.Data)
                {
                    case SendLongDistanceResult.Normal:
                        // The cooldown starts only after the server reports a normal send. Failed
                        // or rejected sends leave the user free to retry at once.
                        _SendDateTime = DateTime.Now;
                        // Enables the code box on the main thread; the box is what gives the user
                        // somewhere to enter the received code.
                        Device.BeginInvokeOnMainThread(new Action(() =>
                        {
                            TextBox_SmsCode.IsEnabled = true;
                        }));
                        await this.DisplayAlert("簡訊認證", "系統已發送認證簡訊至您的手機，請查看您的簡訊並進行認證", "我知道了");
                        break;
                    // The server says this ID number already has an application, so no message was
                    // sent.
                    case SendLongDistanceResult.LongDistanceExisting:
                        await this.ShowMessage("這個身份證字號已經被申請了！");
                        break;
                    default:
                        await this.ShowMessage("無法發送簡訊，請稍後再試");
                        break;
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowMessage("無法發送簡訊，請稍後再試");
            }
            finally
            {
                this.ShowLoadingUI = false;
                this._SendButtinExecuting = false;
            }
        }

        /// <summary>
        /// Sends the entered code with the ID number currently in the box, which need not match the
        /// ID used for the send.
        /// </summary>
        private async void ConfirmShortMessage(object sender, EventArgs e)
        {
            if (ButtonExecuting)
                return;

            if (string.IsNullOrEmpty(TextBox_SmsCode.Text))
            {
                await this.ShowMessage("請輸入簡訊認證碼");
                return;
            }

            string authenticationToken = App.CurrentUser.Token;
            WebApiClient webApiClient = new WebApiClient();
            // The request payload is a pair of values: the SMS code first, the ID number second.
            Tuple<string, string> viewModel = new Tuple<string, string>(TextBox_SmsCode.Text, TextBox_IdNo.Text);
            DralaTix.Net.DataRequest webRequest = webApiClient.CreateDataRequest(authenticationToken, viewModel);
            this.ShowLoadingUI = true;
            this._ConfirmButtinExecuting = true;
            try
            {
                var webResponse = await webApiClient.PostAsync<ShowMessageValidateResult>(ApiLocation.SmsAccountConfirm, webRequest);
                switch (webResponse.Data)
                {
                    // Marks the page as confirmed before notifying listeners; the page does not
                    // close itself here.
                    case ShowMessageValidateResult.OK:
                        _Confirmed = true;
                        this.OnCompleted();
                        break;
                    case ShowMessageValidateResult.NoFoundAccount:
                        await this.ShowMessage("查無此帳號");
                        break;
                    case ShowMessageValidateResult.NoFoundMemberData:
                        await this.ShowMessage("查無此帳號基本資料");
                        break;
                    case ShowMessageValidateResult.IdNoExisting:
                        await this.ShowMessage("該身份證號已被綁定");
                        break;
                    // The server reports the code as expired, so the user is asked to request a
                    // new message.
                    case ShowMessageValidateResult.Expired:
                        await this.ShowMessage("請重新發送簡訊認證");
                        break;
                    case ShowMessageValidateResult.ConfirmedFailed:
                        await this.ShowMessage("請確認授權碼是否正確");
                        break;
                    default:
                        await this.ShowMessage("無法認證，請稍後再試");
                        break;
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowMessage("無法認證簡訊，請稍後再試");
            }
            finally
            {
                this.ShowLoadingUI = false;
                this._ConfirmButtinExecuting = false;
            }
        }
        /// <summary>
        /// Adds nothing beyond the base behaviour.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        /// <summary>
        /// Raises Completed only when there are subscribers; with none, the call does nothing.
        /// </summary>
        void OnCompleted()
        {
            if (this.Completed != null)
                this.Completed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Skip path. It clears the shared cooldown so a later page can send at once, shows a
        /// notice only if not yet confirmed, and raises Completed in either case.
        /// </summary>
        protected override async Task OnLeftButtonClicked()
        {
            _SendDateTime = null;
            if (!_Confirmed)
            {
                await this.DisplayAlert("簡訊認證", "往後可在會員資料設定的地方進行認證", "我知道了");
            }
            OnCompleted();
        }
        /// <summary>
        /// Runs the same confirmation flow as ConfirmShortMessage, guarded by the same executing
        /// flags.
        /// </summary>
        protected override async Task OnRightButtonClicked()
        {
            if (ButtonExecuting)
                return;

            if (string.IsNullOrEmpty(TextBox_SmsCode.Text))
            {
                await this.ShowMessage("請輸入簡訊認證碼");
                return;
            }

            string authenticationToken = App.CurrentUser.Token;
            WebApiClient webApiClient = new WebApiClient();
            Tuple<string, string> viewModel = new Tuple<string, string>(TextBox_SmsCode.Text, TextBox_IdNo.Text);
            DralaTix.Net.DataRequest webRequest = webApiClient.CreateDataRequest(authenticationToken, viewModel);
            this.ShowLoadingUI = true;
            this._ConfirmButtinExecuting = true;
            try
            {
                var webResponse = await webApiClient.PostAsync<ShowMessageValidateResult>(ApiLocation.SmsAccountConfirm, webRequest);
                switch (webResponse.Data)
                {
                    case ShowMessageValidateResult.OK:
                        _Confirmed = true;
                        this.OnCompleted();
                        break;
                    case ShowMessageValidateResult.NoFoundAccount:
                        await this.ShowMessage("查無此帳號");
                        break;
                    case ShowMessageValidateResult.NoFoundMemberData:
                        await this.ShowMessage("查無此帳號基本資料");
                        break;
                    case ShowMessageValidateResult.IdNoExisting:
                        await this.ShowMessage("該身份證號已被綁定");
                        break;
                    case ShowMessageValidateResult.Expired:
                        await this.ShowMessage("請重新發送簡訊認證");
                        break;
                    case ShowMessageValidateResult.ConfirmedFailed:
                        await this.ShowMessage("請確認授權碼是否正確");
                        break;
                    default:
                        await this.ShowMessage("無法認證，請稍後再試");
                        break;
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowMessage("無法認證簡訊，請稍後再試");
            }
            finally
            {
                this.ShowLoadingUI = false;
                this._ConfirmButtinExecuting = false;
            }
        }

        /// <summary>
        /// Answers false synchronously through a completed task.
        /// </summary>
        protected override Task<bool> PrepareBack()
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Returning true tells Xamarin.Forms the back press is handled, so the default navigation
        /// is suppressed. Instead, the page pops itself from the modal stack on the main thread.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopModalAsync();
            });
            return true;
        }
    }

}
