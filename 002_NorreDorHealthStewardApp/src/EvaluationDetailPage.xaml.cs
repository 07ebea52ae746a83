/*
 * A Xamarin.Forms page that loads an evaluation record from VisitServices, binds it to the page
 * and saves edits back. One of three ids picks the record: a care member id, an existing
 * evaluation row id (shown read-only, with the button hidden) or a visit row id. LoadData runs
 * each time the page is shown and sets the binding context. DoWork reads that context back, copies
 * in the id and the two numeric control values, saves, and closes the page.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EvaluationDetailPage : StandardButtonPage
    {
        /// <summary>
        /// Must be set when the member-id constructor is used, because a successful save with a
        /// member id calls FirstEvaluationCompleted on it.
        /// </summary>
        public CareMemberDetailPage BackPage { get; set; }

        /// <summary>
        /// Each constructor sets at most one of these ids, and the others stay null.
        /// </summary>
        private string _VisitRowId;
        private string _RowId;
        private string _MemberRowId;

        private EvaluationDataViewModel SaveData;

        public EvaluationDetailPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With View true, RowId names an existing evaluation and the button is hidden; otherwise
        /// RowId is treated as a visit row id.
        /// </summary>
        public EvaluationDetailPage(string RowId, bool View)
        {
            InitializeComponent();
            if (View)
            {
                _RowId = RowId;
                Button.IsVisible = false;
            }
            else
            {
                _VisitRowId = RowId;
            }
            Initialize();
        }

        public EvaluationDetailPage(string CareMemberRowId)
        {
            InitializeComponent();
            _MemberRowId = CareMemberRowId;
            Initialize();
        }

        public void Initialize()
        {
            ButtonText = "完成評估";
        }

        protected async override void OnShown()
        {
            base.OnShown();
            // Data is fetched again on every OnShown, so returning to the page replaces unsaved
            // edits.
            await LoadData();
        }

        private async Task LoadData()
        {
            ShowLoadingUI = true;
            try
            {
                var Response = await VisitServices.GetEvaluationData(new VisitRequestViewModel()
                {
                    MemberRowId = _MemberRowId,
                    RowId = _RowId,
                    VisitRowId = _VisitRowId,
                });

                // A failed authorization check ends the load with the previous SaveData kept.
                if (!await CheckAuthorization(Response, true))
                {
                    return;
                }
                SaveData = Response.Data;
                // A null result gives an empty model, so a new evaluation can still be entered and
                // saved.
                if (SaveData == null)
                {
                    SaveData = new EvaluationDataViewModel();
                }
                // Each numeric control is set only when the matching nullable value is present;
                // otherwise it keeps its current value.
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.BindingContext = SaveData;
                    if (SaveData.TreatTiemsOfYear.HasValue)
                    {
                        TreatTiems.Value = (decimal)SaveData.TreatTiemsOfYear.Value;
                    }
                    if (SaveData.MedicationCount.HasValue)
                    {
                        CountMed.Value = (decimal)SaveData.MedicationCount.Value;
                    }
                });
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

        protected async override Task DoWork()
        {
            // The context is not an EvaluationDataViewModel until LoadData has bound one, and in
            // that case nothing is saved.
            EvaluationDataViewModel Save = this.BindingContext as EvaluationDataViewModel;
            if (Save == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(_MemberRowId))
            {
                Save.MemberRowId = _MemberRowId;
            }
            else
            {
                if (!string.IsNullOrEmpty(_RowId))
                {
                    Save.RowId = _RowId;
                }
                if (!string.IsNullOrEmpty(_VisitRowId))
                {
                    Save.VisitRowId = _VisitRowId;
                }

            }
            // Values of zero or below are not written, so the model keeps what was loaded. The
            // cast truncates, so 2.7 is saved as 2.
            if (TreatTiems.Value > 0)
            {
                Save.TreatTiemsOfYear = (int)TreatTiems.Value;
            }
            if (CountMed.Value > 0)
            {
                Save.MedicationCount = (int)CountMed.Value;
            }

            try
            {
                var DataResponse = await VisitServices.SaveEvaluationData(Save);
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }
                // Any code other than success shows a retry message and keeps the page open.
                if (DataResponse.Code != DralaTix.Net.DataResponseStatus.Default.Success.Code)
                {
                    await ShowMessage("存檔失敗，請重新操作。");
                    return;
                }
                if (!string.IsNullOrEmpty(_MemberRowId))
                {
                    BackPage.FirstEvaluationCompleted();
                }
                await this.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
        }
    }
}
