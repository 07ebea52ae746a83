/*
 * Shows a care member's certification data (basic data and health assessment) for viewing and
 * editing, and sends the edited data back. The data comes from the constructor, or else from
 * CareMemberServices.GetModifyData when the page is shown. SetData copies it into an
 * ApplyCareMemberViewModel, which becomes both the binding context and the page's state. DoWork
 * copies that view model into a CareMemberSaveViewModel and sends it with SaveModifyData. The page
 * closes only when that answer is OK.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// A care member's certification data (basic data and health assessment) to look at and
    /// change; the button sends the change (CareMemberServices.SaveModifyData). Without the data
    /// it asks the server for it first.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareMemberCertificationPage : StandardButtonPage
    {
        /// <summary>
        /// Null until data arrives. OnShown and DoWork both check it, so a page that already has
        /// data does not load again, and the button does nothing before data is set.
        /// </summary>
        private ApplyCareMemberViewModel _ViewModel;

        public CareMemberCertificationPage()
        {
            InitializeComponent();

            // BasicDataView exists only after InitializeComponent, so this assignment comes after
            // that call. The data constructor calls this() first, so the view is ready before
            // SetData sets the binding context.
            BasicDataView.Page = this;
        }

        public CareMemberCertificationPage(AppCareMemberSaveViewModel ByViewModel) : this()
        {
            SetData(ByViewModel);
        }

        protected override async void OnShown()
        {
            base.OnShown();
            // Data given to the constructor, or loaded when the page was shown before, makes the
            // server request unnecessary.
            if (_ViewModel != null)
                return;

            await SetLoadingVisibleAsync(true);
            try
            {
                var Response = await CareMemberServices.GetModifyData();
                if (!await CheckAuthorization(Response, true))
                    return;
                // A null Data counts as a failure, just like a status that is not OK. The server's
                // message is shown if there is one, otherwise the fixed text.
                if (Response.StatusCode != HttpStatusCode.OK || Response.Data == null)
                {
                    await ShowMessage(string.IsNullOrEmpty(Response.Message) ? "無法取得認證資料" : Response.Message);
                    return;
                }
                SetData(Response.Data);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // Runs on every path, including the early returns, so the loading view never stays
                // up.
                await SetLoadingVisibleAsync(false);
            }
        }

        /// <summary>
        /// The views bind to the application's view model, so the data is copied into one.
        /// </summary>
        private void SetData(AppCareMemberSaveViewModel ByViewModel)
        {
            _ViewModel = new ApplyCareMemberViewModel();
            _ViewModel.CopyFromObject(ByViewModel);
            BindingContext = _ViewModel;
        }

        protected override async Task DoWork()
        {
            if (_ViewModel == null)
                return;

            await SetLoadingVisibleAsync(true);
            try
            {
                // The save service takes its own type, so the bound view model is copied into a
                // CareMemberSaveViewModel instead of being sent directly.
                var SaveViewModel = new CareMemberSaveViewModel();
                SaveViewModel.CopyFromObject(_ViewModel);
                var Response = await CareMemberServices.SaveModifyData(SaveViewModel);
                if (!await CheckAuthorization(Response, true))
                    return;
                if (Response.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage(string.IsNullOrEmpty(Response.Message) ? "存檔失敗，請重新操作。" : Response.Message);
                    return;
                }
                await ShowMessage("修改完成");
                // The page is popped only after an OK answer, so a failed save keeps the edits on
                // screen for another try.
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }
    }
}
