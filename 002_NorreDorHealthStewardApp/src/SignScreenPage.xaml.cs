using System;
using System.Linq;
using System.Threading.Tasks;
using DralaTix.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The check-in of a home visit, by the member's QR code (the default) or the member's
    /// handwritten signature; the middle tab goes to the ID-card reading (IdCardScreenPage). A
    /// scanned code goes to the Completed handlers when the opener gave some, which answer with
    /// a message to show or null (BarcodeScanCompletedEventArgs.AlertMessage), else it is checked
    /// here like a signature: the server answers with the visit record's row id, which opens the
    /// record (IsBegin), or tells the visit lists (message "Hi2") and closes the page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignScreenPage : ContentPage
    {
        private const string InvalidCodeMessage = "條碼過期或無效，請重新產生條碼後再試一次。";

        private readonly string _IdNo;
        private readonly bool _IsBegin;
        private readonly byte[] _EmptySignature;
        private bool _Checking;

        public event BarcodeScanCompletedEventHandler Completed;

        public string ScheduleRowId { get; }

        public string MemberRowId { get; }

        public SignScreenPage(string IdNo, string MemberRowId, string ScheduleRowId, bool IsBegin, bool IsQrCodeMode = true)
        {
            InitializeComponent();

            _IdNo = IdNo;
            this.MemberRowId = MemberRowId;
            this.ScheduleRowId = ScheduleRowId;
            _IsBegin = IsBegin;
            SignatureCanvas.Clear();
            _EmptySignature = SignatureCanvas.Save();
            SetMode(IsQrCodeMode);
        }

        private void SetMode(bool IsQrCodeMode)
        {
            QrCodeModeBtn.Active = IsQrCodeMode;
            IdCardSreenBtn.Active = false;
            FingerPaintBtn.Active = !IsQrCodeMode;
            QRCodeScannerView.IsVisible = IsQrCodeMode;
            QRCodeScannerView.IsScanning = IsQrCodeMode;
            SignatureCanvas.IsVisible = !IsQrCodeMode;
            ConfirmButton.IsVisible = !IsQrCodeMode;
            NoteText.Text = IsQrCodeMode ? "請將手機對準 會員的認證條碼 掃描" : "請會員於下方簽名";
        }

        void QrCodeMode_Clicked(object sender, EventArgs e)
        {
            SetMode(true);
        }

        void FingerPaintMode_Clicked(object sender, EventArgs e)
        {
            SignatureCanvas.Clear();
            SetMode(false);
        }

        async void IdCardMode_Clicked(object sender, EventArgs e)
        {
            var Page = new IdCardScreenPage(_IdNo, MemberRowId, ScheduleRowId, _IsBegin);
            NavigationPage.SetHasNavigationBar(Page, false);
            await Navigation.PushAsync(Page);
        }

        void QRCodeScannerView_Completed(object sender, BarcodeScanCompletedEventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (Completed != null)
                {
                    // As with Check, a code seen again while the last one is answered is skipped.
                    if (_Checking)
                        return;
                    _Checking = true;
                    try
                    {
                        Completed(this, e);
                        var Message = await e.AlertMessage.Task;
                        if (Message != null)
                            await DisplayAlert("", Message, "我知道了");
                    }
                    finally
                    {
                        _Checking = false;
                    }
                    return;
                }
                await Check(() => VisitServices.VisitAuthQrCode(CreateRequest(x => x.QrCode = e.Text)));
            });
        }

        async void SignConfirm_Clicked(object sender, EventArgs e)
        {
            var Signature = SignatureCanvas.Save();
            if (Signature.SequenceEqual(_EmptySignature))
            {
                await DisplayAlert("", "請先簽名", "我知道了");
                return;
            }
            await Check(() => VisitServices.VisitSignatureImage(CreateRequest(x => x.SignatureImage = Signature)));
        }

        private VisitRequestViewModel CreateRequest(Action<VisitRequestViewModel> BySet)
        {
            var Request = new VisitRequestViewModel { ScheduleRowId = ScheduleRowId, MemberRowId = MemberRowId, IsBegin = _IsBegin };
            BySet(Request);
            return Request;
        }

        /// <summary>
        /// The server's answer is the visit record's row id, or the text of an invalid code.
        /// </summary>
        private async Task Check(Func<Task<DataResponse<string>>> ByRequest)
        {
            if (_Checking)
                return;
            _Checking = true;
            try
            {
                var Result = await ByRequest();
                if (string.IsNullOrEmpty(Result.Data) || Result.Data == InvalidCodeMessage)
                {
                    await DisplayAlert("", string.IsNullOrEmpty(Result.Data) ? "發生不明錯誤，請稍後再試" : Result.Data, "我知道了");
                    return;
                }
                if (_IsBegin)
                {
                    await Navigation.PushAsync(new VisitDetailPage(Result.Data, MemberRowId, "Visit"));
                }
                else
                {
                    MessagingCenter.Send<SignScreenPage, string>(this, "Hi2", MemberRowId);
                    await Navigation.PopModalAsync();
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await DisplayAlert("", "發生不明錯誤，請稍後再試", "我知道了");
            }
            finally
            {
                _Checking = false;
            }
        }

        async void SignCancel_Clicked(object sender, EventArgs e)
        {
            if (_IsBegin)
                await Navigation.PopModalAsync();
            else
                await Navigation.PopAsync();
        }
    }
}
