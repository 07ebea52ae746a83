/*
 * Fills the satisfaction statistics when the page is shown. One StatisticsServices call gives the
 * summary figures and a second gives the per-star counts, which become an OxyPlot column chart.
 * The second call runs only after the first returns data. The loading overlay is cleared on every
 * exit, including early returns and failures.
 */
using System;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// How satisfied the members are with the consultations: how many were asked and rated, the
    /// average score, and a column a score (1 to 5 stars) with the number of ratings it got.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SatisfactionStatisticsPage : StandardPage
    {
        public SatisfactionStatisticsPage()
        {
            InitializeComponent();
        }

        protected override async void OnShown()
        {
            base.OnShown();

            ShowLoadingUI = true;
            try
            {
                // A null result stops the work here and the labels stay as they were. The finally
                // block still hides the loading overlay.
                var Score = await StatisticsServices.GetSatisfactionScoreData(this);
                if (Score == null)
                    return;
                Label_QuestionCount.Text = $"諮詢總數：{Score.QuestionCount}";
                Label_RatingCount.Text = $"評分數：{Score.RatingCount}";
                // One decimal place, so an average of 4 shows as 4.0.
                Label_AverageScore.Text = $"平均滿意度：{Score.AverageScore:0.0}";

                var Counts = await StatisticsServices.GetSatisfactionCountData(this);
                if (Counts == null)
                    return;
                var Axis = new HorizontalCategoryAxis { Position = AxisPosition.Bottom, IsZoomEnabled = false };
                var Series = new ColumnSeries { FillColor = OxyColors.Orange, LabelPlacement = LabelPlacement.Outside, LabelFormatString = "{0}" };
                // Each tuple adds one category label and one column, in the order the service
                // returns them, so each label stays paired with its bar. For example, (5, 12)
                // gives an axis label of 5星 and a column 12 high.
                foreach (var LoopCount in Counts)
                {
                    Axis.Labels.Add($"{LoopCount.Item1}星");
                    Series.Items.Add(new ColumnItem(LoopCount.Item2));
                }
                var Model = new PlotModel();
                Model.Axes.Add(Axis);
                // The count axis is fixed to start at zero, so a column's height shows its whole
                // count.
                Model.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Minimum = 0 });
                Model.Series.Add(Series);
                PlotView_Score.Model = Model;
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
