/*
 * A page for entering a new blood pressure measurement or editing an existing one. Initialize
 * binds a view model holding default readings and the current date and time. On confirm, the page
 * copies that model into a request and picks a source type. It then rejects measurement times in
 * the future, validates, saves, and closes the page only when SaveData has set _IsSaved. Completed
 * is raised after a successful save and after any delete attempt that passes the authorization
 * check.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BloodPressureAddPage : StandardButtonPage
    {
        private string _RowId;
        /// <summary>
        /// Only the two-argument constructor sets this, so the other constructors leave it at the
        /// enum's default value.
        /// </summary>
        private AddMeasureSourceType _AddMeasureSourceType;
        private MeasureBloodPressureRequestViewModel _ViewModel;
        /// <summary>Whether the last save completed</summary>
        private bool _IsSaved;

        public event EventHandler Completed;

        public BloodPressureAddPage()
        {
            InitializeComponent();
            // An empty row id marks a new record, which makes the save use RecordManuallyAdd
            // unless the source is ByForm.
            Initialize(string.Empty);
        }

        public BloodPressureAddPage(string ByRowId, AddMeasureSourceType ByAddMeasureSourcetype)
        {
            InitializeComponent();
            _AddMeasureSourceType = ByAddMeasureSourcetype;
            Initialize(ByRowId);
        }

        public BloodPressureAddPage(string ByRowId)
        {
            InitializeComponent();
            Initialize(ByRowId);
        }

        private void Initialize(string ByRowId)
        {
            Button.Text = "完成";

            this._RowId = ByRowId;

            MeasureBloodPressureViewModel vModel = new MeasureBloodPressureViewModel();
            vModel.SystolicBloodPressure = "120";
            vModel.DiastolicBloodPressure = "80";
            vModel.Pulse = "70";
            DateTime tNow = DateTime.Now;
            vModel.MeasureDate = tNow.Date;
            // Seconds are dropped, so a time of 14:37:52 is stored as 14:37:00.
            vModel.MeasureTime = new TimeSpan(tNow.Hour, tNow.Minute, 0);

            vModel.RowId = this._RowId;

            this.BindingContext = vModel;
        }

        protected override async void OnConfirmClicked(object sender, EventArgs e)
        {
            MeasureBloodPressureViewModel vModel = this.BindingContext as MeasureBloodPressureViewModel;

            this._ViewModel = new MeasureBloodPressureRequestViewModel();
            this._ViewModel.CopyFromObject(vModel);
            // Set again after CopyFromObject so the request always carries this page's row id,
            // whatever the copy wrote.
            this._ViewModel.RowId = this._RowId;
            // ByForm takes priority over the row id. Otherwise a non-empty row id gives
            // RecordManuallyModify and an empty one gives RecordManuallyAdd.
            if (this._AddMeasureSourceType == AddMeasureSourceType.ByForm)
            {
                this._ViewModel.SourceType = ExamineSourceType.FormDetail_Manual;
            }
            else
            {
                if (!string.IsNullOrEmpty(this._RowId))
                {
                    this._ViewModel.SourceType = ExamineSourceType.RecordManuallyModify;
                }
                else
                {
                    this._ViewModel.SourceType = ExamineSourceType.RecordManuallyAdd;
                }
            }

            // This check runs before validation, and returning here leaves the page open without
            // saving.
            if (this._ViewModel.MeasureDatetime > DateTime.Now)
            {
                await this.ShowMessage("溫馨提醒", "量測時間不可大於現在");
                return;
            }

            if (await this.TryValidateObject(this._ViewModel, true))
            {
                await SaveData();
                // The page closes only when the save completed.
                if (_IsSaved) await Navigation.PopAsync();
            }
        }

        private async void OnDeleted(object sender, EventArgs e)
        {
            // The delete uses the bound model's ExamineRowId rather than _RowId.
            var Response = await MeasureDataServices.DeleteData(MeasureDataType.BloodPressure, (this.BindingContext as MeasureBloodPressureViewModel).ExamineRowId);
            if (!await CheckAuthorization(Response, true))
            {
                return;
            }
            // After a non-OK status the message is shown, but Completed is still raised and the
            // page still closes.
            if (Response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                await ShowMessage("刪除失敗");
            }
            if (this.Completed != null)
            {
                this.Completed(this, EventArgs.Empty);
            }
            await Navigation.PopAsync();
        }

        private async Task SaveData()
        {
            ShowLoadingUI = true;
            // Cleared on every attempt so that an earlier success cannot close the page after a
            // failed save.
            _IsSaved = false;
            try
            {
                var tResult = await MeasureDataServices.SaveData(this._ViewModel);
                // A false Item1 takes the branch that keeps the data on the phone. A true Item1
                // sends Item2 through the authorization check, and a failed check returns before
                // _IsSaved is set.
                if (tResult.Item1)
                {
                    if (!await CheckAuthorization(tResult.Item2, true))
                    {
                        return;
                    }
                }
                else
                {
                    //未取得授權，資料儲存於手機
                    if (string.IsNullOrEmpty(this._ViewModel.RowId))
                    {
                        // Shown only for new records, because an edited record already has a row
                        // id.
                        await ShowMessage("您未授權資料儲存於雲端，資料將儲存於手機。");
                    }
                }

                _IsSaved = true;
                if (this.Completed != null)
                {
                    this.Completed(this, EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                // Because _IsSaved stays false, the caller keeps the page open after the error
                // message.
                Logs.LogOfExceptionAsync(e, false);
                await ShowErrorMessage(e);
            }
            finally
            {
                // This also runs on the early return after a failed authorization check, so the
                // loading indicator is always cleared.
                ShowLoadingUI = false;
            }
        }
    }
}
