/*
 * Shows a member's BMI readings, read-only, as a list and a line chart. MeasureHistoryPage calls
 * LoadRecordsAsync when the page shows and on each period tab, with Request already holding the
 * period. This page adds the BMI data type and the member's ids to that request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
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
    public partial class MemberBmiPage : MeasureHistoryPage
    {
        public MemberBmiPage(MemberRequestViewModel ByViewModel)
        {
            InitializeComponent();
            this.Request.MeasureDataType = MeasureDataType.Bmi;
            this.Request.RowId = ByViewModel.RowId;
            this.Request.RowIdSourceType = ByViewModel.RowIdSourceType;
            this.CanEdit = false;
        }

        protected override async Task LoadRecordsAsync()
        {
            var Response = await MeasureDataServices.GetBmiList(this.Request);
            // A failed check leaves the list and the chart as they were.
            if (!await this.CheckAuthorization(Response, true))
                return;
            // A null Data gives an empty list and an empty chart.
            var Records = (Response.Data ?? new List<MeasureBmiResponseViewModel>()).OrderByDescending(m => m.MeasureDatetime).Select(m =>
            {
                var ViewModel = new MeasureBmiViewModel();
                Commons.CopyFromObject(m, ViewModel);
                ViewModel.MeasureDatetime = m.MeasureDatetime;
                return ViewModel;
            }).ToList();

            this.ListView_Records.ItemsSource = Records;
            // The chart runs oldest to newest. Readings on days 3, 1 and 2 list as 3, 2, 1 and
            // plot as 1, 2, 3. A missing BmiValue gives a null point value.
            var Oldest = Records.AsEnumerable().Reverse().ToList();
            this.Chart_Records.Model = ChartViewModel.CreateLineChart(new Dictionary<string, List<ChartViewModel>>
            {
                { "BMI", ChartViewModel.CreatePoints(Oldest, m => m.MeasureDatetime, m => m.BmiValue?.ToString()) }
            });
        }
    }
}
