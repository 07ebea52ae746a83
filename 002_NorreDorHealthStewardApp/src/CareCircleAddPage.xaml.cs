/*
 * Follows a relative by trace code. The code is trimmed and looked up, the user confirms the
 * member found, and the follow request is sent with the entered appellation and phone. On success
 * AddCompleted is raised and the page closes. Every early return and every exception still passes
 * through finally, which hides the loading indicator.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// Follows a relative by the 關注碼 the relative shared (typed in, or scanned through
    /// CareCircleJoinScreenPage): the code is looked up, the user confirms the person found, and
    /// the relative joins my care circle under the appellation and phone given.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleAddPage : StandardButtonPage
    {
        /// <summary>
        /// Raised only after the server accepts the follow, and before the page is popped.
        /// </summary>
        public event EventHandler AddCompleted;

        /// <summary>
        /// The field itself is the store, so a code written from outside (the scan page gets this
        /// page) is what DoWork reads.
        /// </summary>
        public string TraceCode
        {
            get { return Entry_TraceCode.Text; }
            set { Entry_TraceCode.Text = value; }
        }

        public CareCircleAddPage()
        {
            InitializeComponent();
        }

        async void Button_Scan_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new CareCircleJoinScreenPage(this));
        }

        protected override async Task DoWork()
        {
            // A blank or whitespace-only code never reaches the server.
            if (string.IsNullOrWhiteSpace(TraceCode))
            {
                await ShowMessage("請輸入關注碼");
                return;
            }

            await SetLoadingVisibleAsync(true);
            try
            {
                var InfoResponse = await CareCircleServices.GetMemberInfoByAuthenticationCode(TraceCode.Trim());
                if (!await CheckAuthorization(InfoResponse, true))
                    return;
                if (InfoResponse.StatusCode != HttpStatusCode.OK || InfoResponse.Data == null)
                {
                    await ShowMessage(string.IsNullOrEmpty(InfoResponse.Message) ? "查無此關注碼" : InfoResponse.Message);
                    return;
                }

                // The loading indicator is hidden while the confirm dialog waits, then shown again
                // for the add call; cancelling returns through finally.
                await SetLoadingVisibleAsync(false);
                if (!await ShowConfirm($"確定要關注{InfoResponse.Data.MemberName}嗎？", "確定", "取消"))
                    return;
                await SetLoadingVisibleAsync(true);

                var AddResponse = await CareCircleServices.AddTraceAccount(new CareCircleMasterAddRequestViewModel
                {
                    TracedAccountMasterRowId = InfoResponse.Data.RowId,
                    TraceCode = TraceCode.Trim(),
                    Appellation = Entry_Appellation.Text,
                    PhoneNumber = Entry_PhoneNumber.Text
                });
                if (!await CheckAuthorization(AddResponse, true))
                    return;
                // A server message, when present, is shown in place of the generic failure text.
                if (AddResponse.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage(string.IsNullOrEmpty(AddResponse.Message) ? "新增失敗" : AddResponse.Message);
                    return;
                }

                AddCompleted?.Invoke(this, EventArgs.Empty);
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // Runs on every exit path, including early returns after failed checks.
                await SetLoadingVisibleAsync(false);
            }
        }
    }
}
