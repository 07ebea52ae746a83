/*
 * Changes the signed-in user's passcode. DoWork checks the entries locally, then sends the bound
 * ChangePasscodeViewModel to AccountServices.ChangePasscode and closes the page when the answer is
 * OK.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 修改密碼: the current passcode and the new one twice, sent through AccountServices.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasscodePage : StandardButtonPage
    {
        public ChangePasscodePage()
        {
            InitializeComponent();
            BindingContext = new ChangePasscodeViewModel();
        }

        protected override async Task DoWork()
        {
            var ViewModel = BindingContext as ChangePasscodeViewModel;
            // ConfirmPasscode is not tested for emptiness here. An empty confirmation still stops
            // at the match test below, because NewPasscode is known to be non-empty by then.
            if (string.IsNullOrEmpty(ViewModel.OldPasscode) || string.IsNullOrEmpty(ViewModel.NewPasscode))
            {
                await ShowMessage("請輸入密碼");
                return;
            }
            // For example, new "abcd" with confirm "abce" stops here with the mismatch message,
            // before any request is sent.
            if (ViewModel.NewPasscode != ViewModel.ConfirmPasscode)
            {
                await ShowMessage("密碼與確認密碼不符");
                return;
            }
            // The loading view appears only after the local checks pass. The finally block hides
            // it again on every path.
            await SetLoadingVisibleAsync(true);
            try
            {
                var DataResponse = await AccountServices.ChangePasscode(ViewModel);
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }
                if (DataResponse.StatusCode != HttpStatusCode.OK)
                {
                    // When the status is not OK, the server's own message is shown as given.
                    await ShowMessage(DataResponse.Message);
                    return;
                }
                await ShowMessage("密碼已修改");
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }
    }
}
