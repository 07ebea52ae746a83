/*
 * Lets the user enter a new blood glucose reading or resubmit one tied to a row id. Initialize
 * binds a MeasureBloodGlucoseViewModel filled with defaults. On confirm the bound values are
 * copied into a request model and given a source type, then checked for a future time and
 * validated before SaveData sends them. Completed fires after a save that reaches the end of
 * SaveData, or after a delete. The page closes only when _IsSaved is true.
 */
using DralaTix.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using NorreDor.HealthSteward.ViewModels;
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BloodGlucoseAddPage : StandardButtonPage
    {
        /// <summary>
        /// 行編號
        /// </summary>
        private string _RowId;

        /// <summary>
        /// 輸入方式
        /// </summary>
        private AddMeasureSourceType _AddMeasureSourceType;

        /// <summary>
        /// Leaves _AddMeasureSourceType at its default value and uses an empty row id, so
        /// OnConfirmClicked picks Create unless that default is Outpatient.
        /// </summary>
        public BloodGlucoseAddPage()
        {
            InitializeComponent();
            Initialize(string.Empty);
        }

        /// <summary>
        /// The source type is set before Initialize. In OnConfirmClicked, Outpatient wins over the
        /// Update/Create choice made from the row id.
        /// </summary>
        public BloodGlucoseAddPage(string ByRowId, AddMeasureSourceType ByAddMeasureSourcetype)
        {
            InitializeComponent();
            _AddMeasureSourceType = ByAddMeasureSourcetype;
            Initialize(ByRowId);
        }

        public BloodGlucoseAddPage(string ByRowId)
        {
            InitializeComponent();
            Initialize(ByRowId);
        }

        /// <summary>
        /// A given row id does not load stored values here, so the form starts from these defaults.
        /// For example, 14:37:52 now gives MeasureTime 14:37:00 and today's date.
        /// </summary>
        private void Initialize(string ByRowId)
        {
            Button.Text = "完成";
            _RowId = ByRowId;

            MeasureBloodGlucoseViewModel Data = new MeasureBloodGlucoseViewModel();
            Data.BloodGlucoseValue = "80";
            DateTime dr = DateTime.Now;
            Data.MeasureDate = dr.Date;
            Data.MeasureTime = new TimeSpan(dr.Hour, dr.Minute, 0);
            Data.TimeSlot = MeasureTimeSlot.AfterEat;
            BindingContext = Data;
        }

        /// <summary>
        /// Rebuilt on every confirm. SaveData reads this field, so it relies on OnConfirmClicked
        /// having set it first.
        /// </summary>
        private MeasureBloodGlucoseRequestViewModel _ViewModel;
        /// <summary>Whether the last save completed</summary>
        private bool _IsSaved;
        public event EventHandler Completed;

        protected override async void OnConfirmClicked(object sender, EventArgs e)
        {
            MeasureBloodGlucoseViewModel Data = BindingContext as MeasureBloodGlucoseViewModel;
            _ViewModel = new MeasureBloodGlucoseRequestViewModel();
            _ViewModel.CopyFromObject(Data);
            _ViewModel.RowId = _RowId;

            // With Outpatient the row id is ignored. Otherwise a row id "abc" gives Update, and a
            // null or empty one gives Create.
            if (_AddMeasureSourceType == AddMeasureSourceType.Outpatient)
            {
                _ViewModel.SourceType = ExamineSourceType.Outpatient;
            }
            else
            {
                if (!string.IsNullOrEmpty(_RowId))
                {
                    _ViewModel.SourceType = ExamineSourceType.Update;
                }
                else
                {
                    _ViewModel.SourceType = ExamineSourceType.Create;
                }
            }
            // Compared against the device clock. A future time shows a notice and leaves the page
            // open without saving.
            if (_ViewModel.MeasureDatetime > DateTime.Now)
            {
                await ShowMessage("溫馨提醒", "量測時間不可大於現在");
                return;
            }

            // A validation failure ends the confirm without saving or closing the page.
            if (!await this.TryValidateObject(_ViewModel, true))
            {
                return;
            }
            // SaveData catches its own exceptions, so the page closes only when the save completed.
            await SaveData();

            if (_IsSaved) await Navigation.PopAsync();
        }

        /// <summary>
        /// 刪除資料 (確認後)
        /// </summary>
        private async void OnDeleted(object sender, EventArgs e)
        {
            // Deletes by the bound model's ExamineRowId, not by _RowId.
            DataResponse Response = await MeasureDataServices.DeleteData(MeasureDataType.BloodGlucose, (BindingContext as MeasureBloodGlucoseViewModel).ExamineRowId);
            if (!await CheckAuthorization(Response, true))
            {
                return;
            }
            // A non-OK status only shows a message. Completed is still raised and the page still
            // pops.
            if (Response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                await ShowMessage("刪除失敗");
            }
            if (Completed != null)
            {
                Completed(this, EventArgs.Empty);
            }
            await Navigation.PopAsync();
        }

        /// <summary>
        /// 保存資料
        /// </summary>
        public async Task SaveData()
        {
            // _IsSaved is reset first, so any exception or early return leaves it false.
            ShowLoadingUI = true;
            _IsSaved = false;
            try
            {
                Tuple<bool, DataResponse> IsSuccess = await MeasureDataServices.SaveData(_ViewModel);
                // When Item1 is false, the message appears only without a RowId. Either way the
                // flow falls through to mark the save done and raise Completed.
                if (!IsSuccess.Item1)
                {
                    if (string.IsNullOrEmpty(_ViewModel.RowId))
                    {
                        await ShowMessage("您未授權資料儲存於雲端，資料將儲存於手機。");
                    }
                }
                else
                {
                    // Returning here skips Completed, and OnConfirmClicked leaves the page open.
                    if (!await CheckAuthorization(IsSuccess.Item2, true))
                    {
                        return;
                    }
                }

                _IsSaved = true;
                if (Completed != null)
                {
                    Completed(this, EventArgs.Empty);
                }

            }
            catch (Exception ex)
            {
                // After logging and showing the error, _IsSaved stays false.
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // Runs on every path, including the early return after the authorization check.
                ShowLoadingUI = false;
            }
        }

    }
}
