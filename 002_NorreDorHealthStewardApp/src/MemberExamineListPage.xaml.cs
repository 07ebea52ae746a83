using System;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// A member's examinations and measurements: the latest reading of each kind, with its time.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberExamineListPage : StandardPage
    {
        private readonly string _MemberRowId;

        public MemberExamineListPage(string ByMemberRowId)
        {
            InitializeComponent();

            _MemberRowId = ByMemberRowId;
        }

        protected override async void OnShown()
        {
            base.OnShown();

            ShowLoadingUI = true;
            try
            {
                // The service hands back the readings only; an empty answer shows no rows.
                var Measures = await MemberServices.GetMeasureRecentData(new MemberRequestViewModel { RowId = _MemberRowId });
                listView_Measure.ItemsSource = Measures;
                if (Measures == null || Measures.Count == 0)
                    await ShowMessage("查無檢驗檢查資料");
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
    }
}
