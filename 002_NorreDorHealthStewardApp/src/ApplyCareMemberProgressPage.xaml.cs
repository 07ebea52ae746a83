/*
 * Displays the progress of a care-member application and lets the user cancel it or pick a
 * hospital and organization to be matched. The constructor copies the server response into a local
 * view model and blanks that model's organization and hospital codes. Binding and control setup
 * happen in OnShown. Tapping the hospital label or organization frame opens a modal selector,
 * whose Completed event writes the choice back into the view model. The right button sends a match
 * request only when the application is OK, has no old hospital and has a selection; otherwise it
 * just pops the page.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplyCareMemberProgressPage : DualButtonPage
    {
        /// <summary>
        /// Bound to the page and shared by every handler; the selector callback fills the codes
        /// that OnRightButtonClicked later submits.
        /// </summary>
        private ApplyCareMemberProgressViewModel _ViewModel = null;
        /// <summary>
        /// Keeps the organization code from the response, since the view model's copy is blanked in
        /// the constructor.
        /// </summary>
        private string _OrganizationCode;
        private string _HospitalCode;

        public ApplyCareMemberProgressPage(NorreDor.HealthSteward.ViewModels.ApplyCareMemberProgressResponseViewModel ByViewModel)
        {
            InitializeComponent();

            _ViewModel = new ApplyCareMemberProgressViewModel();
            _ViewModel.CopyFromObject(ByViewModel);
            // Starting the codes empty means the match request cannot be sent until the user picks
            // an organization, because OnRightButtonClicked stops on an empty code.
            _ViewModel.OrganizationCode = string.Empty;
            _ViewModel.HospitalCode = string.Empty;
            _OrganizationCode = ByViewModel.OrganizationCode;
            _HospitalCode = ByViewModel.HospitalCode;
            StandardLabel_Title.FontSize = 35;
        }

        protected override void OnShown()
        {
            base.OnShown();

            Initialize();
        }

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            ShowLoadingUI = true;

            this.BindingContext = _ViewModel;
            SetData();

            ShowLoadingUI = false;
        }

        private void SetData()
        {
            // Example: status OK and OldHospitalCode empty shows the organization picker; status
            // OK with OldHospitalCode set hides it, and the right button then only closes the
            // page.
            bool ReadyApplyCare = _ViewModel.ApplyCareMemberStatus == MemberCareApplyStatus.OK
                                    && string.IsNullOrEmpty(_ViewModel.OldHospitalCode);
            ContentView_ApplyProgress.ViewModel = _ViewModel;
            this.Grid_Organization.IsVisible = ReadyApplyCare;
            this.LeftButton.Text = @"取消本次申請";
            this.RightButton.Text = @"完成";
            StandardLabel_Description.Text = CareMemberServices.ProgressDescription;

            // One recognizer is shared by the hospital label and the organization frame, so
            // tapping either opens the same selector.
            TapGestureRecognizer ClickAction = new TapGestureRecognizer();
            ClickAction.Tapped += TextBox_Hospital_Tapped;
            StandardLabel_Hospital.GestureRecognizers.Add(ClickAction);
            Frame_Organization.GestureRecognizers.Add(ClickAction);
        }

        private void CloseAlertClick(object sender, EventArgs e)
        {
            ShowAlertView = false;
        }

        private async void CancelApplyClick(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;
                // The page is left and the loading flag cleared even when the cancel call returns
                // a non-OK status; only a failed authorization check returns early without
                // popping.
                DralaTix.Net.DataResponse Response = await CareMemberServices.CancelCareApply();
                if (await CheckAuthorization(Response, true) == false)
                    return;

                // Any non-OK status counts as failure, but the page still pops afterwards.
                if(Response.StatusCode == System.Net.HttpStatusCode.OK)
                    await ShowMessage("取消成功");
                else
                    await ShowMessage("取消失敗");

                await Navigation.PopAsync();
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
                await ShowErrorMessage(exception);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
        #endregion

        /// <summary>
        /// The button only raises the confirmation alert; the cancel request is sent later from
        /// that alert.
        /// </summary>
        protected override Task OnLeftButtonClicked()
        {
            try
            {
                ShowAlertView = true;//  使用CancelApplyClick取消
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
            }
            finally
            {
                ShowLoadingUI = false;
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Errors from opening the certification page are logged only, with no message to the user.
        /// </summary>
        private async void Certification_Tapped(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;
                CareMemberCertificationPage CertificationPage = new CareMemberCertificationPage();
                await Navigation.PushAsync(CertificationPage);
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        protected override async Task OnRightButtonClicked()
        {
            if (_ViewModel == null)
                return;

            // This repeats the rule SetData used to hide the organization grid, so when the picker
            // is hidden this button simply closes the page.
            if (_ViewModel.ApplyCareMemberStatus != MemberCareApplyStatus.OK
                || !string.IsNullOrEmpty(_ViewModel.OldHospitalCode))
            {
                await Navigation.PopAsync();
                return;
            }

            if (string.IsNullOrEmpty(_ViewModel.OrganizationCode)
                || string.IsNullOrEmpty(_ViewModel.HospitalCode))
            {
                await ShowMessage("請選擇機構");
                return;
            }

            try
            {
                ShowLoadingUI = true;

                NorreDor.HealthSteward.ViewModels.MatchOrganizationRequestViewModel RequestViewModel = new NorreDor.HealthSteward.ViewModels.MatchOrganizationRequestViewModel();
                RequestViewModel.HospitalCode = _ViewModel.HospitalCode;
                RequestViewModel.OrganizationCode = _ViewModel.OrganizationCode;
                // The checkbox value is sent as-is; the request goes out whether or not it is
                // checked.
                RequestViewModel.AgreeOrganizationSwitch = CheckBoxView_AgreeOrganizationSwitch.Checked;
                RequestViewModel.ApplyCareMemberRowId = _ViewModel.ApplyCareMemberRowId;

                var Response = await MatchServices.DoMatchOrganization(RequestViewModel);
                // A non-OK match shows a message but the page still pops; an exception skips the
                // pop, is only logged, and leaves the user on the page.
                if (Response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    await ShowMessage("媒合失敗");
                }

                await Navigation.PopAsync();
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// Runs when the modal selector finishes; a missing sender or missing selection leaves the
        /// current choice unchanged.
        /// </summary>
        private void SelectorPage_Completed(object sender, EventArgs e)
        {
            OrganizationSelectorPage SelectorPage = sender as OrganizationSelectorPage;
            if (SelectorPage == null || SelectorPage.SelectedItem == null)
                return;

            _ViewModel.HospitalCode = SelectorPage.SelectedItem.HospitalCode;
            _ViewModel.HospitalName = SelectorPage.SelectedItem.HospitalName;
            _ViewModel.OrganizationCode = SelectorPage.SelectedItem.Code;
            _ViewModel.OrganizationName = SelectorPage.SelectedItem.Name;
            // The labels are set directly here as well as in the view model fields.
            StandardLabel_Hospital.Text = _ViewModel.HospitalName;
            StandardLabel_Organization.Text = _ViewModel.OrganizationName;
        }

        private async void TextBox_Hospital_Tapped(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;

                OrganizationSelectorPage SelectorPage = new OrganizationSelectorPage(true);
                SelectorPage.Completed += SelectorPage_Completed;
                // The loading flag clears once the modal is pushed; the selection arrives later
                // through SelectorPage_Completed.
                await Navigation.PushModalAsync(SelectorPage);
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
                await ShowErrorMessage(exception);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
    }
}
