using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 會員BMI紀錄: the heights and weights of the member the request names (for staff or a
    /// relative) in a period, as a chart of the BMI and a list, newest first.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberBmiPage : StandardPage
    {
        private readonly MeasureDataRequestViewModel _Request = new MeasureDataRequestViewModel
        {
            MeasureDataType = MeasureDataType.Bmi,
            MeasureTabType = MeasureTabType.Week,
            SearchType = MeasureDataSearchType.All
        };

        public MemberBmiPage(MemberRequestViewModel ByViewModel)
        {
            InitializeComponent();
            this._Request.RowId = ByViewModel.RowId;
            this._Request.RowIdSourceType = ByViewModel.RowIdSourceType;
            this.SelectTab(this.Tab_Week);
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await this.LoadDataAsync();
        }

        private async void OnTabSelected(object sender, EventArgs e)
        {
            this.SelectTab(sender);
            await this.LoadDataAsync();
        }

        private void SelectTab(object ByTab)
        {
            var Tabs = new Dictionary<BorderBottomView, MeasureTabType>
            {
                { this.Tab_Week, MeasureTabType.Week }, { this.Tab_Month, MeasureTabType.Month },
                { this.Tab_ThreeMonths, MeasureTabType.ThreeMonths }, { this.Tab_All, MeasureTabType.All }
            };
            foreach (var Tab in Tabs)
            {
                Tab.Key.Active = Tab.Key == ByTab;
                if (Tab.Key == ByTab)
                    this._Request.MeasureTabType = Tab.Value;
            }
        }

        private async Task LoadDataAsync()
        {
            await this.SetLoadingVisibleAsync(true);
            try
            {
                var Response = await MeasureDataServices.GetBmiList(this._Request);
                if (!await this.CheckAuthorization(Response, true))
                    return;
                var Records = (Response.Data ?? new List<MeasureBmiResponseViewModel>()).OrderByDescending(m => m.MeasureDatetime).Select(m =>
                {
                    var ViewModel = new MeasureBmiViewModel();
                    Commons.CopyFromObject(m, ViewModel);
                    ViewModel.MeasureDatetime = m.MeasureDatetime;
                    return ViewModel;
                }).ToList();

                this.ListView_Records.ItemsSource = Records;
                var Oldest = Records.AsEnumerable().Reverse().ToList();
                this.Chart_Records.Model = ChartViewModel.CreateLineChart(new Dictionary<string, List<ChartViewModel>>
                {
                    { "BMI", ChartViewModel.CreatePoints(Oldest, m => m.MeasureDatetime, m => m.BmiValue?.ToString()) }
                });
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                await this.SetLoadingVisibleAsync(false);
            }
        }
    }
}
