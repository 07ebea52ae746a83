/*
 * Lets the user enter or edit one BMI measurement and save or delete it. Each time the page
 * appears, it loads the record for the row key (or defaults for a new one), stamps it with the
 * current minute and binds it. Confirm copies the bound data into a request model, sets its source
 * type, validates it, saves it and closes the page. Delete removes the record by its own id. After
 * a completed save or a delete, Completed is raised so the opener can refresh.
 */
namespace NorreDor.HealthStewardApp
{
    using System;
    using System.Threading.Tasks;
    using DralaTix.Net;
    using NorreDor.HealthSteward;
    using NorreDor.HealthSteward.ViewModels;
    using NorreDor.HealthStewardApp.Services;
    using NorreDor.HealthStewardApp.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>量測BMI資料頁</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BmiAddPage : StandardButtonPage
    {
        #region -----// PageVariables: Page variables. //-----

        /// <summary>資料唯一鍵</summary>
        private string _RowId;

        /// <summary>新增量測資料來源型態</summary>
        private AddMeasureSourceType _AddMeasureSourceType;

        /// <summary>ViewModel</summary>
        private MeasureBmiRequestViewModel _ViewModel;

        /// <summary>Whether the last save completed</summary>
        private bool _IsSaved;

        #endregion

        #region -----// PrivateEvents: Private and internal events. //-----

        /// <summary>儲存 BMI 資料後事件</summary>
        public event EventHandler Completed;

        #endregion

        #region -----// Constructors: Page constructors. //-----

        /// <summary>建構子</summary>
        public BmiAddPage()
        {
            InitializeComponent();
            // An empty row key means a new record, so a later save is marked Manual.
            this.Initialize(string.Empty);
        }

        /// <summary>建構子</summary>
        /// <param name="ByRowId">資料唯一鍵</param>
        /// <param name="ByAddMeasureSourcetype">新增量測資料來源型態</param>
        public BmiAddPage(string ByRowId, AddMeasureSourceType ByAddMeasureSourcetype)
        {
            InitializeComponent();
            // Only this constructor sets the source type; the others keep the enum's default
            // value.
            this._AddMeasureSourceType = ByAddMeasureSourcetype;
            this.Initialize(ByRowId);
        }

        /// <summary>建構子</summary>
        /// <param name="ByRowId">資料唯一鍵</param>
        public BmiAddPage(string ByRowId)
        {
            InitializeComponent();
            this.Initialize(ByRowId);
        }

        #endregion

        #region -----// PageEvents: Page events. //-----

        /// <summary>頁面顯示時</summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Data: Load account data.
            this.GetAccountData();
        }

        /// <summary>按下完成</summary>
        protected override async void OnConfirmClicked(object sender, EventArgs e)
        {
            var viewModel = this.BindingContext as MeasureBmiViewModel;

            this._ViewModel = new MeasureBmiRequestViewModel();
            this._ViewModel.CopyFromObject(viewModel);
            // The key comes from the page, not the loaded model, so an empty key keeps this a new
            // record.
            this._ViewModel.RowId = this._RowId;

            // SourceType: Decide data source type.
            if (this._AddMeasureSourceType == AddMeasureSourceType.Bluetooth)
            {
                this._ViewModel.SourceType = ExamineSourceType.Bluetooth;
            }
            else if (!string.IsNullOrEmpty(this._RowId))
            {
                this._ViewModel.SourceType = ExamineSourceType.ManualModify;
            }
            else
            {
                this._ViewModel.SourceType = ExamineSourceType.Manual;
            }

            // Validation: Measure time must not be in the future.
            if (this._ViewModel.MeasureDatetime > DateTime.Now)
            {
                await this.ShowMessage("溫馨提醒", "量測時間不可大於現在");
                return;
            }

            if (await this.TryValidateObject(this._ViewModel, true))
            {
                // SaveData sets _IsSaved only when it reaches the end of its try block.
                await this.SaveData();
                // SaveData catches its own exceptions and returns early on refused authorisation,
                // so the page is popped only when the save completed.
                if (this._IsSaved) await this.Navigation.PopAsync();
            }
        }

        /// <summary>
        /// 刪除資料 (確認後)
        /// </summary>
        private async void OnDeleted(object sender, EventArgs e)
        {
            // Deletes by the loaded model's ExamineRowId, not by the page's row key.
            var Response = await MeasureDataServices.DeleteData(MeasureDataType.Bmi, (this.BindingContext as MeasureBmiViewModel).ExamineRowId);
            if (!await CheckAuthorization(Response, true))
            {
                return;
            }
            // On a non-OK status the failure message is shown, but Completed still fires and the
            // page still closes.
            if (Response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                await ShowMessage("刪除失敗");
            }
            this.Completed?.Invoke(this, EventArgs.Empty);
            await Navigation.PopAsync();
        }

        #endregion

        #region -----// NetworkMethods: Network methods. //-----

        /// <summary>取得帳號資料</summary>
        private async void GetAccountData()
        {
            this.ShowLoadingUI = true;
            try
            {
                var viewModel = await MeasureDataServices.GetBmiData(this, this._RowId);

                // No stored record: start a new one with 160 and 50 as the height and weight text.
                if (viewModel is null)
                {
                    viewModel = new MeasureBmiViewModel
                    {
                        Height = "160",
                        Weight = "50"
                    };
                }

                // Read once so the date and the time come from the same instant.
                var now = DateTime.Now;
                viewModel.MeasureDate = now.Date;
                // Seconds are dropped, e.g. 14:37:52 becomes 14:37:00; this overwrites the time
                // even on a loaded record.
                viewModel.MeasureTime = new TimeSpan(now.Hour, now.Minute, 0);

                // Bound last, after defaults and time, so the form shows the final values at once.
                this.BindingContext = viewModel;
            }
            catch (Exception ex)
            {
                // SystemLogs: Record application exceptions.
                Logs.LogOfExceptionAsync(ex, false);

                // NetworkErrorMessage: Displays network and response errors.
                await this.ShowErrorMessage(ex);
            }
            finally { this.ShowLoadingUI = false; }
        }

        /// <summary>儲存資料</summary>
        public async Task SaveData()
        {
            this.ShowLoadingUI = true;
            // Cleared first so a success from an earlier call can't pop the page after this one
            // fails.
            this._IsSaved = false;

            try
            {
                var (local, responseValue) = await MeasureDataServices.SaveData(this._ViewModel);

                // A result flagged false skips the authorisation check; the notice that the data
                // is kept on the phone appears only for new records.
                if (local == false)
                {
                    if (string.IsNullOrEmpty(this._ViewModel.RowId))
                    {
                        await this.ShowMessage("您未授權資料儲存於雲端，資料將儲存於手機。");
                    }
                }
                else if (await this.CheckAuthorization(responseValue, true) == false) return;

                // Reached only when no exception was thrown and the authorisation check passed or
                // was skipped.
                this._IsSaved = true;

                // Completed: Fire completed event.
                this.Completed?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // SystemLogs: Record application exceptions.
                Logs.LogOfExceptionAsync(ex, false);

                // NetworkErrorMessage: Displays network and response errors.
                await this.ShowErrorMessage(ex);
            }
            finally { this.ShowLoadingUI = false; }
        }

        #endregion

        #region -----// InternalMethods: Internal methods. //-----

        /// <summary>初始化</summary>
        /// <param name="ByRowId">資料唯一鍵</param>
        private void Initialize(string ByRowId)
        {
            // UI: Set button text.
            this.Button.Text = "完成";

            // RowId: Set unique key.
            this._RowId = ByRowId;
        }

        #endregion
    }
}
