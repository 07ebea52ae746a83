/*
 * Fills a weather panel for its owning page: after confirming GPS is on, it reads the last known
 * location and a country value, asks the weather service for forecast records, and shows current
 * conditions plus a daily high/low temperature chart. Refresh raises the page's loading indicator
 * around this work and reports failures through that page, so the page must be supplied before
 * Refresh runs. Per-day labels and icons are found by reflection on private fields whose names end
 * in a counter, and that same counter places each day's chart points.
 */
using OxyPlot;
using OxyPlot.Series;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WeatherView : ContentView
    {
        /// <summary>
        /// Refresh dereferences this without a null check, so it must be set through the public
        /// constructor.
        /// </summary>
        private WeatherAirPage _Page = null;
        private WeatherView()
        {
            InitializeComponent();
        }

        public WeatherView(WeatherAirPage ByPage) : this()
        {
            _Page = ByPage;
        }

        public async Task Refresh()
        {
            // Returning here comes before the loading indicator is raised, so a disabled GPS ends
            // the refresh with nothing shown.
            if (await LocationManager.CheckGpsEnabledAsync() == false)
            {
                return;
            }

            _Page.ShowLoadingUI = true;
            try
            {
                var Location = await LocationManager.GetLastKnownLocationAsync();
                // A return inside the try still runs the finally block, so the loading indicator
                // is cleared.
                if (Location == null)
                    return;
                // The same country value is shown in the city label and passed to the weather
                // service.
                var Text = await LocationManager.GetCountry();
                Label_CurrentCity.Text = Text;
                NorreDor.HealthSteward.Logs.LogOfTraceAsync("WeatherView", "Refresh", "startApi");
                var Response = await Services.WeatherAirServices.GetWeather(Text, Location);
                NorreDor.HealthSteward.Logs.LogOfTraceAsync("WeatherView", "Refresh", "EndApi");
                // A non-OK status, null data or an empty list ends the refresh with a message,
                // leaving the rest of the panel as it was.
                if (Response.StatusCode != System.Net.HttpStatusCode.OK || Response.Data == null || Response.Data.Count == 0)
                {
                    NorreDor.HealthSteward.Logs.LogOfTraceAsync("WeatherView", "Refresh", "ErrorRecord", Response.StatusCode.ToString() + "--" + (Response.Data == null).ToString());
                    await _Page.ShowMessage("找不到您目前所在地的天氣資料");
                    return;
                }
                var Datas = Response.Data;

                var NowDateTime = DateTime.Now;
                // Takes the first record whose period covers the current time, with both ends
                // inclusive; if none matches, the current-condition labels keep their old values
                // but the chart is still rebuilt.
                var NowData = Datas.Where(m => m.BeginDateTime <= NowDateTime && m.EndDateTime >= NowDateTime).FirstOrDefault();
                if (NowData != null)
                {
                    Label_CurrentTemperature.Text = string.Format("{0}℃", Convert.ToInt32(NowData.Temperature));
                    Label_CurrentTemperatureRange.Text = string.Format("{0}℃ ~ {1}℃", Convert.ToInt32(NowData.MinTemperature), Convert.ToInt32(NowData.MaxTemperature));
                    Label_WindDirection.Text = NowData.WindDirection;
                    // An empty wind level leaves the previous level text in place.
                    if (string.IsNullOrEmpty(NowData.WindLevel) == false)
                    {
                        Label_WindLevel.Text = string.Format("{0}級", NowData.WindLevel.Trim());
                    }

                    Label_Humidity.Text = string.Format("{0}％", Convert.ToInt32(NowData.Humidity));
                    Label_Rain.Text = string.Format("{0}％", Convert.ToInt32(NowData.Rain));
                    if (string.IsNullOrEmpty(NowData.Wx) == false)
                    {

                        var ImageSource = SvgImages.GetWeather(NowData.Wx);
                        Image_Current.Source = ImageSource;
                    }

                }

                // Private instance fields, including those generated for named XAML elements, are
                // fetched once here and searched by name inside the loop.
                var fields = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);

                var Xaxis = new NorreDor.HealthStewardApp.Control.HorizontalCategoryAxis()
                {
                    ViewMaximum = 7,
                    TicklineColor = OxyColors.Transparent
                };

                // The Y axis starts at zero, hides its text and cannot be panned or zoomed;
                // MaximumPadding of 1 adds headroom above the highest point for the value labels.
                var Yaxis = new OxyPlot.Axes.LinearAxis
                {
                    AbsoluteMinimum = 0,
                    MaximumPadding = 1,
                    MinimumPadding = 0,
                    IsPanEnabled = false,
                    IsZoomEnabled = false,
                    TicklineColor = OxyColors.Transparent,
                    TextColor = OxyColors.Transparent
                };
                // The {1} placeholder prints each point's Y value, so every marker shows its
                // temperature.
                var 最高溫 = new OxyPlot.Series.LineSeries()
                {
                    MarkerType = OxyPlot.MarkerType.Circle,
                    MarkerSize = 4,
                    LabelFormatString = "{1}°",
                    MarkerStroke = OxyPlot.OxyColors.Orange,
                    MarkerFill = OxyPlot.OxyColors.Orange,
                    Color = OxyColors.Orange
                };
                var 最低溫 = new OxyPlot.Series.LineSeries()
                {
                    MarkerType = OxyPlot.MarkerType.Circle,
                    MarkerSize = 4,
                    LabelFormatString = "{1}°",
                    MarkerStroke = OxyColors.Green,
                    MarkerFill = OxyColors.Green,
                    Color = OxyColors.Green
                };
                // Index starts at 1 to match field suffixes such as Label_Week1, while the chart X
                // coordinate is Index - 1 so the first day sits at 0, aligned with the first entry
                // in labels.
                var Index = 1;
                // Sorting ascending means the earliest record before 18:00 on each date is the one
                // that represents that day.
                var DataItems = Datas.OrderBy(m => m.BeginDateTime);
                HashSet<DateTime> TempSet = new HashSet<DateTime>();
                List<string> labels = new List<string>();
                double MaxValues = 0;
                foreach (var Data in DataItems)
                {
                    // Records beginning at 18:00 or later are skipped, so a date with only evening
                    // records gets no column.
                    if (Data.BeginDateTime.Hour < 18)
                    {
                        // TempSet holds dates already used; with records at 06:00 and 12:00 on one
                        // date, only the 06:00 record is plotted.
                        if (TempSet.Contains(Data.BeginDateTime.Date))
                            continue;

                        var LableName = "Label_Week" + Index.ToString();
                        var Field = fields.Where(x => x.Name.Equals(LableName)).FirstOrDefault();
                        // When no field exists for this index, the day is still added to the chart
                        // and axis labels.
                        if (Field != null)
                        {
                            var WeekText = Globals.GetWeekText(Data.BeginDateTime);
                            var label = Field.GetValue(this) as NorreDor.HealthStewardApp.Control.StandardLabel;

                            label.Text = WeekText;
                        }
                        var ImageWeekName = "Image_Week" + Index;
                        Field = fields.Where(x => x.Name.Equals(ImageWeekName)).FirstOrDefault();
                        if (Field != null)
                        {
                            // An empty weather code leaves that day's icon unchanged.
                            if (string.IsNullOrEmpty(Data.Wx) == false)
                            {

                                FFImageLoading.Svg.Forms.SvgImageSource WeatherImageSource = SvgImages.GetWeather(Data.Wx);

                                (Field.GetValue(this) as FFImageLoading.Svg.Forms.SvgCachedImage).Source = WeatherImageSource;
                            }
                        }

                        var point = new DataPoint(Index - 1, Data.MaxTemperature);

                        最高溫.Points.Add(point);
                        point = new DataPoint(Index - 1, Data.MinTemperature);
                        最低溫.Points.Add(point);
                        labels.Add(DralaTix.DateTimes.Format(Data.BeginDateTime.Date, DralaTix.DateTimeFormatType.MonthDateWeek));
                        TempSet.Add(Data.BeginDateTime.Date);
                        if (Data.MaxTemperature > MaxValues)
                            MaxValues = Data.MaxTemperature;
                        Index++;
                    }
                }

                Xaxis.ItemsSource = labels;
                var model = new OxyPlot.PlotModel();
                model.PlotAreaBorderColor = OxyPlot.OxyColors.Transparent;

                model.Axes.Add(Xaxis);

                model.Axes.Add(Yaxis);

                model.Series.Add(最高溫);
                model.Series.Add(最低溫);

                // Assigning a new model replaces the whole previous chart on every refresh.
                Chart_Weather.Model = model;
            }
            catch (Exception ex)
            {
                NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ex, false);
                // Errors are logged first, then shown to the user through the owning page.
                await _Page.ShowErrorMessage(ex);
            }
            finally
            {
                // Runs on every exit after the indicator was raised, including the early returns
                // above.
                _Page.ShowLoadingUI = false;
            }
        }

    }
}
