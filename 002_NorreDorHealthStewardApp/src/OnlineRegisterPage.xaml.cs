/*
 * Runs a five-step wizard over one OnlineRegisterViewModel shared by the step views; _Steps holds
 * the views in order and _Step is the index of the visible one. The right button moves forward
 * only when the current step's check passes: step 0 loads divisions, step 1 loads sessions, step 2
 * checks the clinic status and loads the account data, step 3 validates and books, and step 4
 * closes the page. The left button goes back one step, closes the page from step 0, and is hidden
 * on the last step.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// Online registration (線上掛號), one step at a time on the booking's view model: the
    /// institution, the division, the clinic session (checked not to be full), the patient's ID
    /// number and birth date, then the booking made and its number shown.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnlineRegisterPage : DualButtonPage
    {
        private readonly OnlineRegisterViewModel _ViewModel;
        private readonly View[] _Steps;
        private int _Step;

        public OnlineRegisterPage(OnlineRegisterViewModel ByViewModel)
        {
            InitializeComponent();
            _ViewModel = ByViewModel;
            BindingContext = ByViewModel;
            // View_Finish gets no page here; it is filled later through BindingData after a
            // booking succeeds.
            View_MedicalInstitution.Page = this;
            View_Division.Page = this;
            View_TimeSlot.Page = this;
            View_BasicData.Page = this;
            // The array order is the step order; ShowStep and the switch in OnRightButtonClicked
            // rely on indices 0 to 4 matching it.
            _Steps = new View[] { View_MedicalInstitution, View_Division, View_TimeSlot, View_BasicData, View_Finish };
            ShowStep(0);
        }

        protected override async void OnShown()
        {
            base.OnShown();
            // Only the first step loads on showing; each later step's data loads when the user
            // leaves the step before it.
            await View_MedicalInstitution.LoadData();
        }

        private void ShowStep(int ByStep)
        {
            _Step = ByStep;
            for (int i = 0; i < _Steps.Length; i++)
                _Steps[i].IsVisible = i == ByStep;
            LeftButton.Text = ByStep == 0 ? "取消" : "上一步";
            // With five steps, this hides the left button only at step 4, the finish view.
            LeftButton.IsVisible = ByStep < _Steps.Length - 1;
            // Step 3 shows 掛號 because its right button books, step 4 shows 完成, and the rest show
            // 下一步.
            RightButton.Text = ByStep == 3 ? "掛號" : ByStep == 4 ? "完成" : "下一步";
        }

        protected override async Task OnLeftButtonClicked()
        {
            if (_Step == 0)
                await Navigation.PopAsync();
            else
                ShowStep(_Step - 1);
        }

        /// <summary>
        /// Goes on once the step's choice is made (each view says what is missing).
        /// </summary>
        protected override async Task OnRightButtonClicked()
        {
            switch (_Step)
            {
                case 0:
                    // The load's result gates the move, so a false result keeps the user on the
                    // institution step.
                    if (await View_Division.LoadData())
                        ShowStep(1);
                    break;
                case 1:
                    if (await View_TimeSlot.LoadData())
                        ShowStep(2);
                    break;
                case 2:
                    if (await CheckClinicStatus())
                    {
                        // Account data is fetched only after the session passes its check, before
                        // the patient step shows.
                        await View_BasicData.GetAccountData();
                        ShowStep(3);
                    }
                    break;
                case 3:
                    await Register();
                    break;
                default:
                    await Navigation.PopAsync();
                    break;
            }
        }

        /// <summary>
        /// True when a session is chosen and it still takes patients; otherwise says why.
        /// </summary>
        private async Task<bool> CheckClinicStatus()
        {
            // Without a chosen session, no request is sent.
            if (string.IsNullOrEmpty(_ViewModel.ClinicCode))
            {
                await ShowMessage("尚未選擇門診時段");
                return false;
            }
            ShowLoadingUI = true;
            try
            {
                var DataResponse = await OnlineRegisterServices.CheckClinicStatus(_ViewModel);
                if (!await CheckAuthorization(DataResponse, true))
                    return false;
                if (DataResponse.StatusCode != HttpStatusCode.OK || DataResponse.Data == null)
                {
                    await ShowMessage("取得資料時發生錯誤，請稍後再試");
                    return false;
                }
                // Item1 tells whether the session still takes patients; Item2 is the server's
                // reason, shown when it does not.
                if (!DataResponse.Data.Item1)
                {
                    await ShowMessage(DataResponse.Data.Item2);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
                return false;
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async Task Register()
        {
            // Runs before validation so that the check sees what was entered in the patient step.
            View_BasicData.BindingData();
            if (!await TryValidateObject(_ViewModel))
                return;
            ShowLoadingUI = true;
            try
            {
                var DataResponse = await OnlineRegisterServices.Register(_ViewModel);
                if (!await CheckAuthorization(DataResponse, true))
                    return;
                // Anything but an OK response whose Item1 is Success counts as failure; the
                // server's message is shown when there is one, otherwise the generic text.
                if (DataResponse.StatusCode != HttpStatusCode.OK || DataResponse.Data == null || DataResponse.Data.Item1 != OnlineRegisterStatus.Success)
                {
                    await ShowMessage(string.IsNullOrEmpty(DataResponse.Message) ? "掛號失敗，請稍後再試" : DataResponse.Message);
                    return;
                }
                // The booking result is copied onto the shared view model before the finish view
                // reads it.
                _ViewModel.CopyFromObject(DataResponse.Data.Item2);
                View_Finish.BindingData(_ViewModel);
                ShowStep(4);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
    }
}
