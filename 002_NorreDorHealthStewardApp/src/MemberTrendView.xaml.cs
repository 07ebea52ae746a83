/*
 * Fills the trend tab from StatisticsServices.GetTrendData as soon as the view is built. Two
 * labels show this week's and last week's member counts, and an OxyPlot line chart has one series
 * per member kind. The loading indicator and the error display belong to the hosting page passed
 * in, which also goes to the service call. A null result leaves the labels and the chart
 * untouched.
 */
using System;
using System.Collections.Generic;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The trend tab of MemberStatisticsPage: the members served this week and last, and a line a
    /// kind of member (general, long-distance, care) over the weeks.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberTrendView : ContentView
    {
        public StandardPage Page { get; set; }

        public MemberTrendView(StandardPage ByPage)
        {
            InitializeComponent();

            Page = ByPage;
            // LoadData is async void, so the constructor returns before the data arrives, and
            // exceptions are handled inside LoadData rather than by the caller.
            LoadData();
        }

        private async void LoadData()
        {
            Page.ShowLoadingUI = true;
            try
            {
                var Result = await StatisticsServices.GetTrendData(Page);
                if (Result == null)
                    return;

                Label_ThisWeek.Text = $"本週 {Result.MemberCountThisWeek} 人";
                Label_LastWeek.Text = $"上週 {Result.MemberCountLastWeek} 人";

                var Model = new PlotModel();
                Model.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, Title = "週" });
                // Pins the count axis at 0 instead of letting OxyPlot fit its minimum to the data.
                Model.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Minimum = 0 });
                Model.Series.Add(CreateSeries("一般會員", Result.NormalMemberCountList, OxyColors.Orange));
                Model.Series.Add(CreateSeries("遠距會員", Result.LongDistanceMemberCountList, OxyColors.SteelBlue));
                Model.Series.Add(CreateSeries("照護會員", Result.CareMemberCountList, OxyColors.SeaGreen));
                PlotView_Trend.Model = Model;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await Page.ShowErrorMessage(ex);
            }
            finally
            {
                Page.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// Each tuple becomes one point, Item1 on the x axis and Item2 as the count, so (3, 12)
        /// plots 12 members at week 3; a null list gives an empty series rather than an error.
        /// </summary>
        private static LineSeries CreateSeries(string ByTitle, List<Tuple<int, int>> ByCounts, OxyColor ByColor)
        {
            var Series = new LineSeries { Title = ByTitle, Color = ByColor, MarkerType = MarkerType.Circle };
            if (ByCounts != null)
            {
                foreach (var LoopCount in ByCounts)
                    Series.Points.Add(new DataPoint(LoopCount.Item1, LoopCount.Item2));
            }
            return Series;
        }
    }
}
