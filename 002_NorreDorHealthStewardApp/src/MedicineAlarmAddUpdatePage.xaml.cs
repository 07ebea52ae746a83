/*
 * Screen for adding or editing a medicine reminder; passing a row id to the constructor switches
 * it to edit mode. When the page is shown it sets its icons and runs Initialize, which creates a
 * fresh view model, loads the existing alarm into it if a row id is present, and only then binds
 * it. Tapping medicine, taker or frequency opens a sub-page, and that page's completion event
 * copies the chosen values back into the shared _ViewModel. Confirm validates those values, builds
 * an add/update request, sends it, raises UpdateCompleted on success and leaves the page.
 */
using System;
using System.Net;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MedicineAlarmAddUpdatePage : StandardButtonPage
    {
        /// <summary>
        /// Raised only after the server returns OK on confirm, with the sent
        /// MedicineAlarmAddUpdateRequestViewModel as the sender rather than this page.
        /// </summary>
        public event EventHandler UpdateCompleted;

        /// <summary>
        /// Set only by the row-id constructor, so it stays null in add mode; the null-conditional
        /// checks on _Request?.RowId depend on that.
        /// </summary>
        private HealthSteward.ViewModels.MedicineAlarmRequestViewModel _Request;
        private ViewModels.MedicineAlarmViewModel _ViewModel;
        /// <summary>
        /// Chooses between the "修改" and "新增" wording in the failure message shown on confirm.
        /// </summary>
        private bool _IsUpdating = false;

        public MedicineAlarmAddUpdatePage()
        {
            InitializeComponent();
        }

        public MedicineAlarmAddUpdatePage(string ByRowId)
        {
            InitializeComponent();
            _Request = new HealthSteward.ViewModels.MedicineAlarmRequestViewModel();
            _Request.RowId = ByRowId;
            _IsUpdating = true;
        }

        protected override void OnShown()
        {
            base.OnShown();

            SvgImage_Medicine.Source = SvgImages.Medicine;
            SvgImage_Taker.Source = SvgImages.Member;
            SvgImage_Frequency.Source = SvgImages.Frequency;
            Initialize();
        }

        #region 事件處理

        /// <summary>
        /// Runs from OnShown and replaces _ViewModel with a new instance each time. The view model
        /// must exist before QueryData, because GetData copies the server data into it.
        /// BindingContext is assigned afterwards so the bound controls pick up the loaded values.
        /// </summary>
        private async void Initialize()
        {
            ShowLoadingUI = true;
            Button.IsVisible = true;
            ButtonText = "完成";

            _ViewModel = new ViewModels.MedicineAlarmViewModel();

            await QueryData();

            BindingContext = _ViewModel;
            ShowLoadingUI = false;
        }

        private async System.Threading.Tasks.Task QueryData()
        {
            // In add mode (_Request null or empty RowId) nothing is fetched and the page starts
            // from a blank view model.
            if (!string.IsNullOrEmpty(_Request?.RowId))
            {
                await GetData();
            }

            SetData();
        }

        private async System.Threading.Tasks.Task GetData()
        {
            DataResponse<HealthSteward.ViewModels.MedicineAlarmResponseViewModel> Response = await Services.MedicineAlarmServices.GetAlarm(_Request);
            // If authorization fails it returns early and leaves _ViewModel unfilled.
            bool AuthorizationResult = await CheckAuthorization(Response, true);
            if (!AuthorizationResult)
            {
                return;
            }

            // Any status other than OK closes the page instead of showing an empty edit form.
            if (Response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                await Navigation.PopAsync();
                return;
            }

            _ViewModel.CopyFromObject(Response.Data);
            // Runs after the copy so it can overwrite the copied TakerName, for example replacing
            // it with "我" for Self.
            _ViewModel.TakerName = GetTakerName();
        }

        private void SetData()
        {
        }

        /// <summary>
        /// Self shows the fixed label "我", Family and Other keep the name already on the view
        /// model, and any other taker type gets an empty string.
        /// </summary>
        private string GetTakerName()
        {
            switch (_ViewModel.TakerType)
            {
                case HealthSteward.MedicineTakerType.Self: return "我"; 
                case HealthSteward.MedicineTakerType.Family: return _ViewModel.TakerName;
                case HealthSteward.MedicineTakerType.Other: return _ViewModel.TakerName;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Collects every problem into ByMessage rather than stopping at the first, and reports
        /// valid only when nothing was added. For example, with no medicine and no frequency chosen
        /// it returns false with "請選擇藥品\n請選擇用藥頻率\n".
        /// </summary>
        private bool IsValid(out string ByMessage)
        {
            ByMessage = string.Empty;

            // 檢查藥品代號與類型
            if (_ViewModel.MedicineType == HealthSteward.MedicineType.None || string.IsNullOrEmpty(_ViewModel.MedicineRowId))
            {
                ByMessage += "請選擇藥品\n";
            }

            // 檢查是否有選擇提醒頻率
            if (_ViewModel.FrequencyType == HealthSteward.MedicineFrequencyType.None)
            {
                ByMessage += "請選擇用藥頻率\n";
            }

            bool CheckTaker = true;
            // A Self taker always passes. Family needs a TakerId, Other needs a typed TakerName,
            // and None or any unlisted type fails.
            switch (_ViewModel.TakerType)
            {
                case HealthSteward.MedicineTakerType.Self:
                    CheckTaker = true;
                    break;
                case HealthSteward.MedicineTakerType.Family:
                    if (string .IsNullOrEmpty(_ViewModel.TakerId))
                    {
                        CheckTaker = false;
                    }
                    break;
                case HealthSteward.MedicineTakerType.Other:
                    if (string.IsNullOrEmpty(_ViewModel.TakerName))
                    {
                        CheckTaker = false;
                    }
                    break;
                case HealthSteward.MedicineTakerType.None:
                default:
                    CheckTaker = false;
                    break;
            }

            if (!CheckTaker)
            {
                ByMessage += "請選擇服用者\n";
            }

            return string.IsNullOrEmpty(ByMessage);
        }

        #endregion

        #region UI 事件處理

        private async void Taker_Tapped(object sender, EventArgs e)
        {
            try
            {
                // The taker page edits a separate model filled from _ViewModel, so its changes
                // only reach this page when MedicineTakerPage_UpdateCompleted fires.
                ViewModels.MedicineTakerViewModel Model = new ViewModels.MedicineTakerViewModel();
                Model.CopyFromObject(_ViewModel);

                MedicineTakerPage Window = new MedicineTakerPage(Model);
                Window.UpdateCompleted += MedicineTakerPage_UpdateCompleted;

                await Navigation.PushAsync(Window);
            }
            catch (Exception Error)
            {
                HealthSteward.Logs.LogOfExceptionAsync(Error, false);
                await ShowErrorMessage(Error);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void Frequency_Tapped(object sender, EventArgs e)
        {
            try
            {
                ViewModels.MedicineFrequencyViewModel Model = new ViewModels.MedicineFrequencyViewModel();
                Model.CopyFromObject(_ViewModel);

                // A new alarm's frequency starts today (date part only); an existing alarm keeps
                // the BeginDate loaded from the server.
                Model.BeginDate = string.IsNullOrEmpty(_Request?.RowId) ? DateTime.Now.Date : _ViewModel.BeginDate;

                MedicineFrequencyPage Window = new MedicineFrequencyPage(Model);
                Window.UpdateCompleted += MedicineFrequencyPage_UpdateCompleted;

                await Navigation.PushAsync(Window);
            }
            catch (Exception Error)
            {
                HealthSteward.Logs.LogOfExceptionAsync(Error, false);
                await ShowErrorMessage(Error);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void Medicine_Tapped(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;

                MedicineListPage Window = new MedicineListPage();
                // The list page reports its choice through SelectMedicine, with the chosen
                // MedicineViewModel as the sender.
                Window.SelectMedicine += MedicineSelected_UpdateCompleted;

                await Navigation.PushAsync(Window);
            }
            catch (Exception Error)
            {
                HealthSteward.Logs.LogOfExceptionAsync(Error, false);
                await ShowErrorMessage(Error);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void MedicineSelected_UpdateCompleted(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;

                // A sender of any other type throws InvalidCastException, which the catch below
                // logs and shows to the user.
                ViewModels.MedicineViewModel Model = (ViewModels.MedicineViewModel)sender;
                // Only the id, type and name are taken from the selected medicine; the rest of
                // _ViewModel is left as it was.
                _ViewModel.MedicineRowId = Model.RowId;
                _ViewModel.MedicineType = Model.MedicineType;
                _ViewModel.Name = Model.Name;
            }
            catch (Exception Error)
            {
                HealthSteward.Logs.LogOfExceptionAsync(Error, false);
                await ShowErrorMessage(Error);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void MedicineFrequencyPage_UpdateCompleted(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;

                ViewModels.MedicineFrequencyViewModel Model = (ViewModels.MedicineFrequencyViewModel)sender;
                _ViewModel.CopyFromObject(Model);
                // MedicineWeekDay is assigned directly in addition to the general copy.
                _ViewModel.MedicineWeekDay = Model.MedicineWeekDay;
            }
            catch (Exception Error)
            {
                HealthSteward.Logs.LogOfExceptionAsync(Error, false);
                await ShowErrorMessage(Error);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void MedicineTakerPage_UpdateCompleted(object sender, EventArgs e)
        {
            try
            {
                ViewModels.MedicineTakerViewModel Model = (ViewModels.MedicineTakerViewModel)sender;
                // The taker fields chosen on the sub-page overwrite the matching values on this
                // page's view model.
                _ViewModel.CopyFromObject(Model);
            }
            catch (Exception Error)
            {
                HealthSteward.Logs.LogOfExceptionAsync(Error, false);
                await ShowErrorMessage(Error);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        protected override async void OnConfirmClicked(object sender, EventArgs e)
        {
            // Validation runs before the try block, so invalid input only shows the collected
            // messages and never calls the base handler or the service.
            bool ValidResult = IsValid(out string Message);
            if (!ValidResult)
            {
                await ShowMessage(Message);
                return;
            }

            try
            {
                base.OnConfirmClicked(sender, e);
                ShowLoadingUI = true;

                // The validation message is no longer needed, so the variable is reused for the
                // action word that goes in front of "失敗".
                Message = _IsUpdating ? "修改" : "新增";

                HealthSteward.ViewModels.MedicineAlarmAddUpdateRequestViewModel Request = new HealthSteward.ViewModels.MedicineAlarmAddUpdateRequestViewModel();
                Request.CopyFromObject(_ViewModel);
                Request.MedicineWeekDay = _ViewModel.MedicineWeekDay;

                // Only the field relevant to the taker type is set explicitly. Family sends
                // TakerId, Other sends TakerName, and any other type sends an empty TakerId.
                switch (Request.TakerType)
                {
                    case HealthSteward.MedicineTakerType.Family:
                        Request.TakerId = _ViewModel.TakerId;
                        break;
                    case HealthSteward.MedicineTakerType.Other:
                        Request.TakerName = _ViewModel.TakerName;
                        break;
                    default:
                        Request.TakerId = string.Empty;
                        break;
                }

                DataResponse<string> Response = await Services.MedicineAlarmServices.AddUpdateMedicineAlarm(Request);

                bool AuthorizationResult = await CheckAuthorization(Response, true);
                // When authorization fails the page stays open and UpdateCompleted is not raised.
                if (!AuthorizationResult)
                {
                    return;
                }

                // A non-OK status shows "修改失敗" or "新增失敗" depending on _IsUpdating, and the page is
                // closed afterwards anyway.
                if (Response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    await ShowMessage(Message + "失敗");
                }
                else
                {
                    UpdateCompleted?.Invoke(Request, e);
                }

                // Reached after both success and failure messages, so the user always returns to
                // the previous page unless authorization failed or an exception was thrown.
                await Navigation.PopAsync();
            }
            catch (Exception Error)
            {
                HealthSteward.Logs.LogOfExceptionAsync(Error, false);
                await ShowErrorMessage(Error);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        #endregion
    }
}
