/*
 * When the cell appears, it draws a chart from the records of its bound CareCircleMeasureViewModel
 * and puts it in PlotView_BloodGlucoseChart. A MeasureType of "16" builds stacked columns with one
 * column per examine date and one stack layer per ElectrocardiogramReportType value. Any other
 * type keeps each person's latest reading per day and draws one line per Code, with a y range
 * taken from those readings. A tap on the "more" control is passed on through MoreButtonClicked.
 */
using OxyPlot;
using OxyPlot.Xamarin.Forms;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Annotations;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 量測本類別。
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleDynamicDetailViewCell : ViewCell
    {
        #region 事件宣告

        /// <summary>
        /// Raised by OnMeasureListMore_Tapped, with this cell as sender and the tap's own event
        /// args.
        /// </summary>
        public event EventHandler MoreButtonClicked;

        #endregion

        #region 參數宣告

        /// <summary>
        /// Fill colors for the stacked columns, picked by the position of each report type in the
        /// enum's value list. The first value gets LawnGreen, the second Orange, and so on.
        /// </summary>
        private OxyColor[] _LineColors = new OxyColor[] { OxyColors.LawnGreen, OxyColors.Orange, OxyColors.HotPink, OxyColors.LightSkyBlue, OxyColors.Plum };

        #endregion

        /// <summary>
        /// 建構元。
        /// </summary>
        public CareCircleDynamicDetailViewCell()
        {
            InitializeComponent();
        }

        #region ViewCell 的方法

        /// <summary>
        /// Only defers to the base class; the chart is built in OnAppearing, so a new binding
        /// context does not redraw it until the cell appears again.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }

        /// <summary>
        /// 外觀已被顯現。
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // With no context or no records, nothing is assigned and the PlotView keeps whatever
            // model it had.
            if (this.BindingContext != null) {
                CareCircleMeasureViewModel S_ItemData = this.BindingContext as CareCircleMeasureViewModel;

                if (S_ItemData.RecordListData != null && S_ItemData.RecordListData.Count > 0) {
                    PlotModel _Chart;
                    

                    // Only this type shows Grid_ChartType; every other type hides it.
                    if (S_ItemData.MeasureType == "16") {
                        Grid_ChartType.IsVisible = true;
                        _Chart = this.GetBarChart(S_ItemData.RecordListData);
                    } else {
                        List<DateTime> _DateList = S_ItemData.RecordListData.Select(x => x.ExamineDate).Distinct().ToList();
                        List<string> _NameList = S_ItemData.RecordListData.Select(x => x.Name).Distinct().ToList();
                        List<CareCircleMeasureRecordResponseViewModel> _ChartData = new List<CareCircleMeasureRecordResponseViewModel>();
                        List<CareCircleMeasureRecordResponseViewModel> _NameData = null;

                        // The max starts at 0 and the min at 99999, so the first parsed value
                        // replaces the min. If nothing parses, 0 and 99999 are what GetChart
                        // receives.
                        double _MaxValue = 0;
                        double _MinValue = 99999;

                        Grid_ChartType.IsVisible = false;


                        // For each name and date, only the reading with the latest ExamineDateTime
                        // is kept. Three readings by one person on one day add a single record to
                        // _ChartData.
                        foreach (string Item in _NameList) {
                            _NameData = S_ItemData.RecordListData.Where(x => x.Name == Item).ToList();

                            foreach (DateTime Date in _DateList) {                                
                                var _CurrentItem = _NameData.Where(x => x.ExamineDate == Date).OrderByDescending(x => x.ExamineDateTime).FirstOrDefault();
                                if (_CurrentItem != null) {
                                    _ChartData.Add(_CurrentItem);
                                    double _CurrentValue;
                                    // A value that does not parse still goes into _ChartData, but
                                    // it leaves the min and max unchanged. For example, values
                                    // "5.2", "n/a" and "7.8" give a min of 5.2 and a max of 7.8.
                                    if (!double.TryParse(_CurrentItem.Value, out _CurrentValue)) {
                                        continue;
                                    }
                                    if (_CurrentValue > _MaxValue) {
                                        _MaxValue = _CurrentValue;
                                    }
                                    if (_CurrentValue < _MinValue) {
                                        _MinValue = _CurrentValue;
                                    }
                                }
                            }
                        }

                        _Chart = this.GetChart(_ChartData, _MaxValue, _MinValue);
                    }

                    this.PlotView_BloodGlucoseChart.Model = _Chart;
                }
            }
        }

        #endregion

        #region 自訂方法

        /// <summary>
        /// Groups the records by Code into one LineSeries each, in the order of each group's
        /// ExamineDateTime. Returns null for an empty list.
        /// </summary>
        private PlotModel GetChart(List<CareCircleMeasureRecordResponseViewModel> ByList, double ByMaxValue, double ByMinValue)
        {
            if (ByList != null && ByList.Count > 0)
            {
                var _GroupList = from m in ByList
                                 group m by m.Code into g
                                 select new { Key = g.Key, List = g.ToList().OrderBy(x => x.ExamineDateTime) };

                var _XAxis = new HorizontalCategoryAxis { MinorStep = 1, ViewMaximum = 5 };
                var _YAxis = new LinearAxis() { AbsoluteMinimum = 0, MaximumPadding = 1, MinimumPadding = 0, IsPanEnabled = false, IsZoomEnabled = true };
                PlotModel _Model = new PlotModel();
                int _Index = 0;
                // Each group takes the next color in turn, so the first Code is orange and the
                // second lawn green.
                OxyColor[] _ColorCollect = new OxyColor[] { OxyColors.Orange, OxyColors.LawnGreen, OxyColors.Pink, OxyColors.Blue };

                foreach (var Item in _GroupList)
                {
                    var _Line = new LineSeries
                    {
                        MarkerType = MarkerType.Circle,
                        MarkerSize = 1,
                        LabelFormatString = "{1}",
                        MarkerStroke = _ColorCollect[_Index],
                        MarkerFill = _ColorCollect[_Index],
                        Color = _ColorCollect[_Index]
                    };

                    // _Id advances even when a value fails to parse, so the x positions stay
                    // aligned with the record order. Values "5", "x" and "7" give the points (0,5)
                    // and (2,7).
                    int _Id = 0;
                    foreach (var _Item in Item.List)
                    {
                        double _Value;
                        if (double.TryParse(_Item.Value, out _Value))
                        {
                            DataPoint _Data = new DataPoint(_Id, _Value);
                            _Line.Points.Add(_Data);
                        }
                        _Id++;
                    }

                    _Model.Series.Add(_Line);
                    _Index++;
                }

                // The y axis is built by Globals.CalculateAxis from the max and min that
                // OnAppearing gathered across all names.
                _YAxis = Globals.CalculateAxis(ByMaxValue, ByMinValue, AxisPosition.Left);

                _Model.Axes.Add(_XAxis);
                _Model.Axes.Add(_YAxis);
                // Brings the axes back to their default ranges once both have been added.
                _Model.ResetAllAxes();

                return _Model;
            }
            return null;
        }


        /// <summary>
        /// Returns an empty PlotModel rather than null when there are no records, so the view still
        /// gets a model.
        /// </summary>
        private PlotModel GetBarChart(List<CareCircleMeasureRecordResponseViewModel> ByList)
        {
            Dictionary<DateTime, double> _List = new Dictionary<DateTime, double>();
            var PlotModel = new PlotModel();
            var _XtimeAxis = new HorizontalCategoryAxis { Position = AxisPosition.Bottom, IsZoomEnabled = false, ViewMaximum = 4 };

            if (ByList != null && ByList.Count > 0)
            {
                List<ElectrocardiogramReportType> _EnumList = Enum.GetValues(typeof(ElectrocardiogramReportType)).Cast<ElectrocardiogramReportType>().ToList();

                // Each distinct ExamineDate becomes one category. Its position in this grouping is
                // the CategoryIndex used below, and the same order produces the MM/dd labels.
                var _GroupList = from m in ByList
                                 group m by m.ExamineDate into g
                                 select new { Key = g.Key, List = g.ToList().OrderBy(x => x.ExamineDateTime) };

                foreach (var Item in _GroupList)
                {
                    _XtimeAxis.Labels.Add(Item.Key.ToString("MM/dd"));
                }

                for (int i = 0; i < _EnumList.Count; i++)
                {
                    var _BarSeries = new ColumnSeries() { IsStacked = true, FillColor = _LineColors[i], LabelPlacement = LabelPlacement.Inside, LabelFormatString = "{0}" };
                    int _Id = 0;

                    foreach (var Group in _GroupList)
                    {
                        // Only the first record for each date and report type is used, matched by
                        // comparing ExamineType with the enum value's name.
                        var _Data = ByList.FirstOrDefault(x => x.ExamineDate == Group.Key && x.ExamineType == _EnumList[i].ToString());
                        double _Value;

                        if (_Data != null && double.TryParse(_Data.Value, out _Value))
                        {
                            OxyPlot.Series.ColumnItem _BarItem = new OxyPlot.Series.ColumnItem();
                            // _Id advances for every date, even when no column is added, so each
                            // stack layer stays under its date label.
                            _BarItem.CategoryIndex = _Id;
                            _BarItem.Value = _Value;
                            _BarSeries.Items.Add(_BarItem);

                            // Adds each layer's value to a running stack total for that date.
                            if (_List.ContainsKey(Group.Key))
                            {
                                _List[Group.Key] += _Value;
                            }
                            else
                            {
                                _List.Add(Group.Key, _Value);
                            }
                        }
                        _Id++;
                    }
                    PlotModel.Series.Add(_BarSeries);
                }

                PlotModel.Axes.Add(_XtimeAxis);

                var _Axis = new LinearAxis();
                _Axis.Position = AxisPosition.Left;
                _Axis.IsPanEnabled = false;
                _Axis.IsZoomEnabled = false;

                if (_List.Count > 0)
                {
                    // The axis top is the tallest daily stack plus 1. Totals of 3 and 5 give a
                    // maximum of 6. If no value parsed, the axis ranges itself.
                    _Axis.Maximum = _List.Select(x => x.Value).Max() + 1;
                }
                // The value axis shows no tick text; values appear inside the columns through
                // LabelFormatString "{0}".
                _Axis.LabelFormatter = (ByValue) =>
                {
                    return string.Empty;
                };
                PlotModel.Axes.Add(_Axis);
            }

            return PlotModel;
        }
        #endregion

        #region ViewCell 事件

        private void OnMeasureListMore_Tapped(object sender, EventArgs e)
        {
            // With no subscribers the tap does nothing.
            if (MoreButtonClicked != null)
            {
                MoreButtonClicked(this, e);
            }
        }

        #endregion

    }
}
