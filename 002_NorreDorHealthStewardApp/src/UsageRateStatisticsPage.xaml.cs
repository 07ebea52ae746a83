/*
 * Loads usage statistics for the page, binds them as the page's binding context, shows the
 * week-over-week change in followed count as an arrow plus a percentage, and fills four charts:
 * measurement counts by type, resource opens by category, stacked visited versus not-visited
 * columns, and follow versus followed lines. The constructor starts the load without waiting.
 * LoadData gets the view model through LoadPageData and then queues the binding and LoadChart on
 * the main thread. Each chart uses twelve month categories, and its Y axis comes from
 * Globals.CalculateAxis using the highest and lowest values seen across that chart's series.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsageRateStatisticsPage : StandardPage
    {
        public UsageRateStatisticsPage()
        {
            InitializeComponent();

            // Initialize is async void, so the constructor returns before the data arrives.
            // LoadData catches its own exceptions, so none escape from here.
            Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private async void Initialize()
        {
            await LoadData();
        }

        protected async Task LoadData()
        {
            // The finally block clears this flag once the main-thread work is queued, which can be
            // before the binding and charts below have actually run.
            ShowLoadingUI = true;

            try
            {
                var resultVM = await LoadPageData();
                // A null result means LoadPageData already logged the error and showed it.
                // Returning here skips binding, and finally still clears the loading flag.
                if (resultVM == null)
                    return;

                // The binding and control updates run later on the main thread. An exception
                // thrown inside this callback is not caught by the surrounding try.
                Device.BeginInvokeOnMainThread(() =>
                {
                    BindingContext = resultVM;

                    // The divisor is floored to 1 when last week's count is zero, to avoid
                    // dividing by zero. Example: 3 this week and 0 last week gives (3 - 0) / 1 *
                    // 100 = 300 %.
                    int LastWeekCount = 1;
                    if (resultVM.FollowedCountLastWeek > 0)
                        LastWeekCount = resultVM.FollowedCountLastWeek;

                    // The cast to double keeps the fraction before rounding to two decimals.
                    // Example: 12 this week and 8 last week gives 4 / 8 * 100 = 50, which shows an
                    // up arrow and "50 %".
                    double rate = Math.Round((double)(resultVM.FollowedCountThisWeek - resultVM.FollowedCountLastWeek) / LastWeekCount * 100, 2);
                    // When the rate is exactly 0, neither branch runs and the arrow image keeps
                    // whatever source it already had.
                    if (rate > 0)
                        SvgImage_Change.Source = SvgImages.DirectionUp;
                    else if (rate < 0)
                    {
                        SvgImage_Change.Source = SvgImages.DirectionDown;
                        // The arrow carries the sign, so the label shows only the magnitude.
                        // Example: 7 this week against 10 last week gives -30, which is shown as a
                        // down arrow and "30 %".
                        rate *= -1;
                    }

                    Label_ChangeRate.Text = $"{rate} %";

                    LoadChart(resultVM);
                });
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

        /// <summary>
        /// 讀取資料
        /// </summary>
        private async Task<UsageRateViewModel> LoadPageData()
        {
            // ViewModel stays null if the service throws. The error is logged and shown here, so
            // the catch in LoadData only sees failures from later steps.
            UsageRateViewModel ViewModel = null;

            try
            {
                ViewModel = await StatisticsServices.GetUsageData(this);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }

            return ViewModel;
        }

        /// <summary>
        /// 載入圖表
        /// </summary>
        private void LoadChart(UsageRateViewModel ByViewModel)
        {
            // Each chart gets its own X axis instance, all built with the same settings.
            var axisX_Measure = new HorizontalCategoryAxis { MinorStep = 1, IsZoomEnabled = false, ViewMaximum = 5 };
            var axisX_ResourceOpen = new HorizontalCategoryAxis { MinorStep = 1, IsZoomEnabled = false, ViewMaximum = 5 };
            var axisX_Visit = new HorizontalCategoryAxis { MinorStep = 1, IsZoomEnabled = false, ViewMaximum = 5 };
            var axisX_Follow = new HorizontalCategoryAxis { MinorStep = 1, IsZoomEnabled = false, ViewMaximum = 5 };

            int cpt;

            // The labels run from 1月 to 12月. Category index 0 maps to month 1, which matches the
            // xi positions used for the data points.
            for (cpt = 1; cpt <= 12; cpt++)
            {
                axisX_Measure.Labels.Add($"{cpt}月");
                axisX_ResourceOpen.Labels.Add($"{cpt}月");
                axisX_Visit.Labels.Add($"{cpt}月");
                axisX_Follow.Labels.Add($"{cpt}月");
            }

            LineSeries lineSeries = null;

            int xi = 0;
            int maxY = 0;
            // maxY and minY start at these values and are tightened across every series of the
            // chart. If MeasureCountList is empty, CalculateAxis receives 0 and 99999.
            int minY = 99999;

            var model_Measure = new PlotModel();
            model_Measure.Axes.Add(axisX_Measure);

            // One line is drawn per key. Each key's list is read at indexes 0 to 11, so it needs
            // at least twelve entries or the indexer throws.
            foreach (var counts in ByViewModel.MeasureCountList)
            {
                lineSeries = new LineSeries()
                {
                    MarkerType = MarkerType.Circle,
                    MarkerSize = 4,
                    LabelFormatString = "{1}"
                };
                // A key that matches no case keeps the series' default color.
                switch (counts.Key)
                {
                    case MeasureDataType.BloodPressure://血壓
                        lineSeries.Color = OxyColors.Orange;
                        break;
                    case MeasureDataType.Glycemic://血糖
                        lineSeries.Color = OxyColors.LawnGreen;
                        break;
                    case MeasureDataType.BMI://身體狀態
                        lineSeries.Color = OxyColors.HotPink;
                        break;
                    case MeasureDataType.Monoxide://一氧化碳
                        lineSeries.Color = OxyColors.Olive;
                        break;
                    case MeasureDataType.Spirometer://肺活量
                        lineSeries.Color = OxyColors.BlueViolet;
                        break;
                }

                lineSeries.Title = Globals.Description(counts.Key);

                xi = 0;
                for (cpt = 1; cpt <= 12; cpt++)
                {
                    int count = ByViewModel.MeasureCountList[counts.Key][cpt - 1].Count;

                    // The string of an int parses back into a double, so in practice this converts
                    // the count to a double.
                    if (Double.TryParse(count.ToString(), out double tempCount))
                    {
                        var dataPoint = new DataPoint(xi, tempCount);
                        lineSeries.Points.Add(dataPoint);
                    }
                    // xi advances for every month, keeping point positions aligned with the month
                    // labels.
                    xi++;

                    // The range covers all series of this chart. Example: a blood-pressure peak of
                    // 20 and a glycemic low of 0 give CalculateAxis(20, 0, Left).
                    if (maxY < tempCount)
                        maxY = Convert.ToInt32(tempCount);
                    if (minY > tempCount)
                        minY = Convert.ToInt32(tempCount);
                }

                model_Measure.Series.Add(lineSeries);
            }

            var axisY_Measure = Globals.CalculateAxis(maxY, minY, AxisPosition.Left);
            model_Measure.Axes.Add(axisY_Measure);
            PlotView_Measure.Model = model_Measure;


            // The range is reset so the resource chart's axis does not inherit values from the
            // measurement chart.
            maxY = 0;
            minY = 99999;

            var model_ResourceOpen = new PlotModel();
            model_ResourceOpen.Axes.Add(axisX_ResourceOpen);

            foreach (var counts in ByViewModel.ResourceCountList)
            {
                lineSeries = new LineSeries()
                {
                    MarkerType = MarkerType.Circle,
                    MarkerSize = 4,
                    LabelFormatString = "{1}"
                };
                // This uses the same per-key pattern as the measurement chart, but with resource
                // categories and its own color mapping.
                switch (counts.Key)
                {
                    case GovermentResourceCategory.BloodPressure://血壓測量衛教宣導
                        lineSeries.Color = OxyColors.Orange;
                        break;
                    case GovermentResourceCategory.BMI://身體狀態調整衛教宣導
                        lineSeries.Color = OxyColors.LawnGreen;
                        break;
                    case GovermentResourceCategory.Monoxide://一氧化碳偵測衛教
                        lineSeries.Color = OxyColors.HotPink;
                        break;
                    case GovermentResourceCategory.Glycemic://血糖檢測衛教
                        lineSeries.Color = OxyColors.Olive;
                        break;
                    case GovermentResourceCategory.Spirometer://肺活量檢測衛教
                        lineSeries.Color = OxyColors.BlueViolet;
                        break;
                    case GovermentResourceCategory.ExpertHealth://個人健康諮詢
                        lineSeries.Color = OxyColors.SkyBlue;
                        break;
                }

                // The legend title comes from the DescriptionAttribute on the enum value, not from
                // Globals.Description.
                var att = DralaTix.Enums.GetAttribute<DescriptionAttribute>(counts.Key);

                lineSeries.Title = att.Description;

                xi = 0;
                for (cpt = 1; cpt <= 12; cpt++)
                {
                    int count = ByViewModel.ResourceCountList[counts.Key][cpt - 1].Count;

                    if (Double.TryParse(count.ToString(), out double tempCount))
                    {
                        var dataPoint = new DataPoint(xi, tempCount);
                        lineSeries.Points.Add(dataPoint);
                    }
                    xi++;

                    if (maxY < tempCount)
                        maxY = Convert.ToInt32(tempCount);
                    if (minY > tempCount)
                        minY = Convert.ToInt32(tempCount);
                }

                model_ResourceOpen.Series.Add(lineSeries);
            }

            var axisY_ResourceOpen = Globals.CalculateAxis(maxY, minY, AxisPosition.Left);
            model_ResourceOpen.Axes.Add(axisY_ResourceOpen);
            PlotView_ResourceOpen.Model = model_ResourceOpen;



            #region Visit

            var model_Visit = new PlotModel();
            // The two series are stacked: visited counts in orange at the bottom, and not-visited
            // counts in green on top.
            var barSeries_Visit = new ColumnSeries
            {
                IsStacked = true,
                FillColor = OxyColors.Orange,
                LabelPlacement = LabelPlacement.Middle,
                LabelFormatString = "{0}"
            };
            model_Visit.Axes.Add(axisX_Visit);
            model_Visit.Series.Add(barSeries_Visit);

            var noVisitSeries = new ColumnSeries
            {
                IsStacked = true,
                FillColor = OxyColors.LawnGreen,
                LabelPlacement = LabelPlacement.Middle,
                LabelFormatString = "{0}"
            };
            model_Visit.Series.Add(noVisitSeries);


            var sumData = new Dictionary<int, double>();

            foreach (var VisitedData in ByViewModel.VisitedCountList)
            {
                // Visited columns are placed by list position, while sumData is keyed by Month. A
                // repeated Month makes Dictionary.Add throw.
                barSeries_Visit.Items.Add(new ColumnItem(VisitedData.Count));
                sumData.Add(VisitedData.Month, VisitedData.Count);
            }

            // cnt2 is the category index for each not-visited item. Zero counts add no column but
            // still advance the index, so later items stay on their month. Example: counts 3, 0, 5
            // become items at indexes 0 and 2.
            var cnt2 = 0;
            foreach (var NoVisitCount in ByViewModel.NoVisitCountList)
            {
                if (NoVisitCount.Count != 0)
                {
                    noVisitSeries.Items.Add(new ColumnItem(NoVisitCount.Count, cnt2));
                    cnt2++;

                    // sumData holds each month's stacked column height, for example 4 visited plus
                    // 6 not visited gives 10. Not-visited counts are added only for months already
                    // present from the visited list.
                    if (sumData.ContainsKey(NoVisitCount.Month))
                        sumData[NoVisitCount.Month] += NoVisitCount.Count;
                }
                else
                    cnt2++;
            }

            // The axis spans from 0 to the tallest stacked column. If VisitedCountList is empty,
            // sumData is empty and Max throws.
            var axisY_Visit = Globals.CalculateAxis(sumData.Max(x => x.Value), 0, AxisPosition.Left);
            model_Visit.Axes.Add(axisY_Visit);
            PlotView_Visit.Model = model_Visit;
            #endregion


            #region Follow

            // The follow series is drawn in orange and the followed series in green, both with
            // square markers.
            var followSeries = new LineSeries
            {
                MarkerType = MarkerType.Square,
                MarkerSize = 4,
                LabelFormatString = "{1}",
                MarkerStroke = OxyColors.Orange,
                MarkerFill = OxyColors.Orange,
                Color = OxyColors.Orange
            };
            var followedSeries = new LineSeries
            {
                MarkerType = MarkerType.Square,
                MarkerSize = 4,
                LabelFormatString = "{1}",
                MarkerStroke = OxyColors.LawnGreen,
                MarkerFill = OxyColors.LawnGreen,
                Color = OxyColors.LawnGreen
            };
            maxY = 0;
            minY = 99999;

            xi = 0;
            for (cpt = 1; cpt <= 12; cpt++)
            {
                // Both lists are read at the same index and plotted at the same xi, so the two
                // values for a month line up vertically. Each list needs at least twelve entries.
                int count = ByViewModel.FollowCountList[cpt - 1].Count;
                if (Double.TryParse(count.ToString(), out double tempCount))
                {
                    var dataPoint = new DataPoint(xi, tempCount);
                    followSeries.Points.Add(dataPoint);
                }
                // This range check uses the value from the follow series.
                if (maxY < tempCount)
                    maxY = Convert.ToInt32(tempCount);
                if (minY > tempCount)
                    minY = Convert.ToInt32(tempCount);

                count = ByViewModel.FollowedCountList[cpt - 1].Count;
                if (Double.TryParse(count.ToString(), out tempCount))
                {
                    var dataPoint = new DataPoint(xi, tempCount);
                    followedSeries.Points.Add(dataPoint);
                }

                // The range also uses tempCount from the followed series, the value assigned last in
                // this iteration.
                if (maxY < tempCount)
                    maxY = Convert.ToInt32(tempCount);
                if (minY > tempCount)
                    minY = Convert.ToInt32(tempCount);
                xi++;
            }

            var axisY_Follow = Globals.CalculateAxis(maxY, minY, AxisPosition.Left);

            var model_Follow = new PlotModel();
            model_Follow.Axes.Add(axisX_Follow);
            model_Follow.Axes.Add(axisY_Follow);

            model_Follow.Series.Add(followSeries);
            model_Follow.Series.Add(followedSeries);

            // The Y axis is added before the series here, unlike the other charts. The order of
            // adding axes and series does not affect the model assigned to the view.
            PlotView_Follow.Model = model_Follow;
            #endregion
        }
    }
}
