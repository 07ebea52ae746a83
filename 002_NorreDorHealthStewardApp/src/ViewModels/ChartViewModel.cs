using System;
using System.Collections.Generic;
using System.Linq;
using NorreDor.HealthStewardApp.Control;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// One chart point: axis label, plotted value and its sort position.
    /// </summary>
    public class ChartViewModel
    {
        public string XText { get; set; }
        public double Value { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// The points of the items in their order, labelled by date; a value that is no number
        /// counts as 0.
        /// </summary>
        public static List<ChartViewModel> CreatePoints<T>(IEnumerable<T> ByItems, Func<T, DateTime> ByDateTime, Func<T, string> ByValue)
        {
            return ByItems.Select((m, i) => new ChartViewModel
            {
                XText = ByDateTime(m).ToString("MM/dd"),
                Value = double.TryParse(ByValue(m), out double Value) ? Value : 0,
                Order = i
            }).ToList();
        }

        /// <summary>
        /// A line chart of the lines given by title: a category axis of the points' XText in Order
        /// (taken from the first line) and a value axis from zero that fits every line.
        /// </summary>
        public static PlotModel CreateLineChart(IDictionary<string, List<ChartViewModel>> ByLines)
        {
            var Model = new PlotModel { PlotAreaBorderThickness = new OxyThickness(0), LegendBorderThickness = 0 };
            var HorizontalAxis = new HorizontalCategoryAxis { Position = AxisPosition.Bottom, MinorStep = 1, ViewMaximum = 5 };
            double Maximum = 0;
            foreach (var Line in ByLines)
            {
                var Points = Line.Value.OrderBy(m => m.Order).ToList();
                if (HorizontalAxis.Labels.Count == 0)
                    HorizontalAxis.Labels.AddRange(Points.Select(m => m.XText));
                var Series = new LineSeries { Title = Line.Key, MarkerType = MarkerType.Circle, MarkerSize = 4, LabelFormatString = "{1}" };
                for (int i = 0; i < Points.Count; i++)
                {
                    Series.Points.Add(new DataPoint(i, Points[i].Value));
                    if (Points[i].Value > Maximum)
                        Maximum = Points[i].Value;
                }
                Model.Series.Add(Series);
            }
            Model.Axes.Add(HorizontalAxis);
            Model.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Minimum = 0, Maximum = Maximum <= 0 ? 1 : Maximum * 1.2, IsPanEnabled = false, IsZoomEnabled = false });
            return Model;
        }
    }
}
