/*
 * Implements a modal page where the signed-in user re-binds a phone number by receiving and
 * confirming an SMS code. SendShortMessage validates the number, enforces a five-minute resend
 * cooldown and posts the number to the re-validation send endpoint. It enables the code box once
 * the send succeeds. The right button posts the code and phone number together, maps each result
 * to a message, and on success closes the page and raises Completed. Two busy flags stop either
 * button from starting a request while another is running.
 */
using NorreDor.HealthSteward;
using System;
using System.Threading.Tasks;

using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 提供驗證簡訊的視圖。
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReBindingPhone : DualButtonPage
    {
        #region Private Fields

        /// <summary>
        /// Static, so the cooldown is shared by every instance of this page for the life of the
        /// process; it is set only after a successful send.
        /// </summary>
        private static DateTime? _SendDateTime;

        /// <summary>
        /// Each flag is set only for the duration of its network call and cleared in a finally
        /// block, so a failed request never leaves the buttons blocked.
        /// </summary>
        private bool _SendButtinExecuting = false;
        private bool _ConfirmButtinExecuting = false;

        #endregion

        #region Private Properties

        /// <summary>
        /// 获取一个值，该值指示一个或多个按钮是否正在运行。
        /// </summary>
        private bool ButtonExecuting { get => _SendButtinExecuting || _ConfirmButtinExecuting; }

        #endregion

        #region Public Constructors

        /// <summary>
        /// 初始化 ReBindingPhone 类的新实例。
        /// </summary>
        public ReBindingPhone()
        {
            InitializeComponent();
            // The left button dismisses the page; the right button submits the SMS code.
            LeftButton.Text = "取消";
            RightButton.Text = "認證";
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// 当发送简讯按钮点击时触发该事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        async void SendShortMessage(object sender, EventArgs e)
        {
            // 如果有点击的按钮还在执行中，则不会继续往下执行
            if (this.ButtonExecuting) return;

            #region 防呆处理

            // 电话号码栏位为空
            if (string.IsNullOrEmpty(TextBox_PhoneNumber.Text))
            {
                // 显示讯息
                await this.ShowMessage("請輸入手機號碼");

                // 跳出
                return;
            }

            // 检查距离上次发送时间是否已大于5分钟
            if (_SendDateTime.HasValue)
            {
                // For example, 2.4 minutes after the last send, Convert.ToInt32 rounds 2.4 to 2,
                // giving "3 minutes". At 4.7 minutes it rounds to 5, so remainMinutes is 0 and the
                // seconds branch reports 300 - 282 = 18 seconds.
                var interval = DateTime.Now - _SendDateTime.Value;

                if (interval.TotalMinutes < 5)
                {
                    int remainMinutes = 5 - Convert.ToInt32(interval.TotalMinutes);

                    if (remainMinutes > 0)
                        await this.ShowMessage(string.Format("請 {0} 分鐘後再重新發送!", remainMinutes));
                    else
                        await this.ShowMessage(string.Format("請 {0} 秒後再重新發送!", Convert.ToInt32(5 * 60 - interval.TotalSeconds)));

                    return;
                }
            }

            // 显示提示讯息请用户检查手机号码是否正确
            if (TextBox_PhoneNumber.Text.Length != 10 || !TextBox_PhoneNumber.Text.StartsWith("09"))
            {
                // A number that is not ten digits starting with "09" is only a warning. The user
                // can still confirm and send it.
                bool result = await this.ShowConfirm("您的手機號碼格式不對，確定要使用這個號碼驗證嗎？", "我確定", "再考慮一下");

                // 如果是用户选择再考虑一下的话，离开执行内容。
                if (!result) return;
            }

            #endregion

            // The busy flag is raised only after all checks pass, just before the request is built
            // and sent.
            this.ShowLoadingUI = true;
            _SendButtinExecuting = true;

            var viewModel = new NorreDor.HealthSteward.ViewModels.SendMessageRequestViewModel();
            viewModel.PhoneNumber = this.TextBox_PhoneNumber.Text;

            // 以下执行网路连线
            var token = App.CurrentUser.Token;
            var client = new WebApiClient();
            var request = client.CreateDataRequest(token, viewModel);

            try
            {
                var result = await client.PostAsync<SendLongDistanceResult>(ApiLocation.ReValidationSend, request);

                if (result.Data == SendLongDistanceResult.Success)
                {
                    // The cooldown starts only on a confirmed success; a failed or thrown send
                    // lets the user retry at once.
                    _SendDateTime = DateTime.Now;

                    // The code box is enabled on the main thread because this continuation follows
                    // an awaited network call.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.TextBox_SmsCode.IsEnabled = true;
                    });

                    await this.DisplayAlert("簡訊認證", "系統已發送認證簡訊至您的手機，請查看您的簡訊並進行認證", "我知道了");
                }
                else
                    await this.ShowMessage("無法發送簡訊，請稍後再試");
            }
            catch (Exception exception)
            {
                // The exception is logged and reduced to the same generic message as a non-success
                // result.
                exception.LogOfExceptionAsync();

                await this.ShowMessage("無法發送簡訊，請稍後再試");
            }
            finally
            {
                this.ShowLoadingUI = false;
                _SendButtinExecuting = false;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        /// <summary>
        /// Raised only from the success path of the confirm request, after the modal page has been
        /// popped.
        /// </summary>
        private void OnCompleted()
        {
            // 如果事件有被订阅的话就触发事件
            if (this.Completed != null)
                this.Completed(this, EventArgs.Empty);
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Subscribers are notified once the phone number has been re-bound successfully.
        /// </summary>
        public event EventHandler Completed;

        #endregion

        #region Button Event

        /// <summary>
        /// 当左边的按钮被点选时触发的事件。
        /// </summary>
        protected override async Task OnLeftButtonClicked()
        {
            // Cancelling just closes the modal page without raising Completed.
            await this.Navigation.PopModalAsync();
        }

        /// <summary>
        /// 当右边的按钮被点选时触发的事件。
        /// </summary>
        protected override async Task OnRightButtonClicked()
        {
            if (this.ButtonExecuting) return;

            #region 防呆处理

            // 简讯认证码栏位为空
            if (string.IsNullOrEmpty(TextBox_SmsCode.Text))
            {
                // 显示讯息
                await this.ShowMessage("請輸入簡訊認證碼");

                // 跳出
                return;
            }

            #endregion

            var token = App.CurrentUser.Token;
            var client = new WebApiClient();
            // The server receives the SMS code first and the phone number second, paired in a
            // tuple, so the order must match what the endpoint expects.
            var viewModel = new Tuple<string, string>(this.TextBox_SmsCode.Text, this.TextBox_PhoneNumber.Text);
            var request = client.CreateDataRequest(token, viewModel);

            this.ShowLoadingUI = true;
            _ConfirmButtinExecuting = true;

            try
            {
                var result = await client.PostAsync<ShowMessageValidateResult>(ApiLocation.ReValidation, request);

                switch (result.Data)
                {
                    case ShowMessageValidateResult.Success:
                        #region 执行翻转画面

                        // The page is popped before Completed fires, so handlers run after this
                        // modal is gone.
                        await this.Navigation.PopModalAsync();
                        this.OnCompleted();

                        #endregion
                        break;

                    case ShowMessageValidateResult.AccountNotFound:
                        await this.ShowMessage("查無此帳號");
                        break;

                    case ShowMessageValidateResult.ProfileNotFound:
                        await this.ShowMessage("查無此帳號基本資料");
                        break;

                    case ShowMessageValidateResult.CardAlreadySet:
                        await this.ShowMessage("該身份證號已被綁定");
                        break;

                    case ShowMessageValidateResult.VerificationCodeNotVaild:
                        await this.ShowMessage("請重新發送簡訊認證");
                        break;

                    case ShowMessageValidateResult.VerificationCodeNotFound:
                        await this.ShowMessage("請確認授權碼是否正確");
                        break;

                    // Any result not listed above, including other enum values, falls back to a
                    // generic failure message.
                    default:
                        await this.ShowMessage("無法認證，請稍後再試");
                        break;
                }
            }
            catch (Exception exception)
            {
                exception.LogOfExceptionAsync();

                await this.ShowMessage("無法認證簡訊，請稍後再試");
            }
            finally
            {
                this.ShowLoadingUI = false;
                _ConfirmButtinExecuting = false;
            }
        }

        #endregion

        #region Back Key Event

        protected override Task<bool> PrepareBack()
        {
            return Task.FromResult(false);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back press; the modal is popped on the main
            // thread instead.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await this.Navigation.PopModalAsync();
            });

            return true;
        }

        #endregion
    }
}
