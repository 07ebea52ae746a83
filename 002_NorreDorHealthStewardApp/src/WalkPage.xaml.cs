/*
 * Drives a walking screen with two tabs. The instant tab shows today's steps per hour, along with
 * distance and calories. The trend tab shows step totals grouped by day, week or month. The live
 * step count is read from StepProgressView.CurrentValue and copied into the labels and the bound
 * WalkViewModel whenever it changes. Each tab tap starts a pedometer upload and waits on a
 * TaskCompletionSource before querying WalkServices, so the server data includes the upload. Each
 * load shows a loading indicator and checks authorization; on an exception it logs, shows an error
 * and returns before touching the page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;

using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

using DralaTix;
using DralaTix.Net;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WalkPage : WalkBasicPage
	{
		/// <summary>
		/// Passed as the patient argument to both WalkServices queries.
		/// </summary>
		protected string PatientRowId { get; set; }

		public WalkPage()
		{
			InitializeComponent();
		}

		#region 覆寫
		/// <summary>表單顯示時</summary>
		protected override async void OnShown()
		{
			base.OnShown();

			// Filled from the progress view before the server call, so the current count is
			// visible while the data loads.
			this.Label_Step.Text = StepProgressView.CurrentValue.ToString();
			this.Label_CurrentWalk.Text = StepProgressView.CurrentValue.ToString();

			await LoadInstantDataAsync();
		}
		#endregion

		#region 圖表軸線變更
		private void CategoryAxis_AxisChanged(object sender, AxisChangedEventArgs e)
		{
		}
		#endregion

		#region 計算消耗熱量
		/// <summary>
		/// Leaves Distance and Calories at their earlier values when there is no instant data.
		/// Otherwise, distance is derived from the live step count and Height. Calories use the
		/// number of distinct hours that have entries, together with that distance and Weight.
		/// </summary>
		private void CalcExercisedCalorie(WalkViewModel ByViewModel)
		{
			if (ByViewModel.InstantList is null || ByViewModel.InstantList.Count == 0)
			{
				return;
			}

			ByViewModel.Distance = CalorieUtility.GetDistance(StepProgressView.CurrentValue, ByViewModel.Height);

			// Counts distinct hours, not entries. For example, entries for hours 8, 8 and 9 give
			// an hour count of 2.
			HashSet<int> ByHour = new HashSet<int>();

			foreach (var ByItem in ByViewModel.InstantList)
			{
				ByHour.Add(ByItem.Hour);
			}

			double ByExercisedCalorie = CalorieUtility.GetExercisedCalorie(ByHour.Count, ByViewModel.Distance, ByViewModel.Weight);
			ByViewModel.Calories = ByExercisedCalorie;
		}
		#endregion

		#region 其他事件
		private void OnStepChanged(object sender, EventArgs e)
		{
			// Runs on the main thread so that label and binding updates happen on the UI thread
			// whichever thread raised the event.
			Device.BeginInvokeOnMainThread(() =>
			{
				Label_Step.Text = StepProgressView.CurrentValue.ToString();
				Label_CurrentWalk.Text = StepProgressView.CurrentValue.ToString();

				// The view model is only updated once LoadInstantDataAsync has bound a
				// WalkViewModel. Before that, only the labels change.
				if (BindingContext is WalkViewModel ByValue)
				{
					ByValue.Current = StepProgressView.CurrentValue;
					CalcExercisedCalorie(ByValue);
				}
			});
		}
		#endregion

		#region 分頁索引變更
		/// <summary>
		/// Shows the instant panel at once, then waits for the upload before reloading. The awaited
		/// task finishes only when the upload code sets a result on the source.
		/// </summary>
		private async void OnInstantTabTap(object sender, EventArgs e)
		{
			ContentView_Instant.IsVisible = true;
			ContentView_Trend.IsVisible = false;

			TaskCompletionSource<bool> ByCompletionSource = new TaskCompletionSource<bool>();

			//同步(上傳)資料
			Pedometers.Upload(ByCompletionSource);

			// The indicator covers the upload wait. LoadInstantDataAsync shows it again and hides
			// it in its own finally block.
			await SetLoadingVisibleAsync(true);

			await ByCompletionSource.Task;

			//將資料儲存至主機後再讀取主機資料
			await LoadInstantDataAsync();
		}

		/// <summary>
		/// Same sequence as the instant tab: the trend panel becomes visible first, and the trend
		/// reload starts only after the upload source completes.
		/// </summary>
		private async void OnTrendTabTap(object sender, EventArgs e)
		{
			ContentView_Instant.IsVisible = false;
			ContentView_Trend.IsVisible = true;

			TaskCompletionSource<bool> ByCompletionSource = new TaskCompletionSource<bool>();

			//同步(上傳)資料
			Pedometers.Upload(ByCompletionSource);

			await SetLoadingVisibleAsync(true);

			await ByCompletionSource.Task;

			//將資料儲存至主機後再讀取主機資料
			await LoadTrendDataAsync();
		}
		#endregion

		#region 即時
		/// <summary>
		/// The finally block hides the loading indicator on every path, including a failed
		/// authorization and an exception. The code after the try block runs only when the response
		/// passed CheckAuthorization.
		/// </summary>
		private async Task LoadInstantDataAsync()
		{
			DataResponse<WalkInstantResponseViewModel> ByDataResponse;

			await SetLoadingVisibleAsync(true);

			try
			{
				ByDataResponse = await WalkServices.GetInstantDataAsync(PatientRowId);

				if (!await CheckAuthorization(ByDataResponse, true))
				{
					return;
				}
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex);
				await ShowErrorMessage(ex);
				return;
			}
			finally
			{
				await SetLoadingVisibleAsync(false);
			}

			//建立檢視模型並加入至表單
			WalkViewModel ByModel = new WalkViewModel();

			ByModel.Goal = ByDataResponse.Data.Goal;
			// Current comes from the on-device progress view, not from the server response.
			ByModel.Current = StepProgressView.CurrentValue;

			ByModel.Weight = ByDataResponse.Data.Weight;
			ByModel.Height = ByDataResponse.Data.Height;
			ByModel.InstantList = ByDataResponse.Data.InstantList;

			// Runs before the binding is set, so the first values the page shows already include
			// distance and calories.
			CalcExercisedCalorie(ByModel);

			BindingContext = ByModel;

			//繪製圖表
			if (!(ByModel.InstantList is null))
			{
				// Starting the minimum at 99999 lets the first hour replace it. All 24 hours are
				// plotted, and a missing hour counts as 0, so the minimum is 0 whenever any hour
				// has no entries.
				double ByMaxStep = 0;
				double ByMinStep = 99999;

				//繪圖資料(小時當天步數)
				var ByPlotModel = new PlotModel();
				var ByColumnSeries = new ColumnSeries();
				ByColumnSeries.FillColor = OxyColor.FromRgb(157, 200, 123);
				ByColumnSeries.LabelPlacement = LabelPlacement.Outside;
				ByColumnSeries.LabelFormatString = string.Empty;
				ByColumnSeries.TextColor = OxyColor.FromRgb(255, 255, 255);

				var ByHorizontalAxis = new HorizontalCategoryAxis();
				ByHorizontalAxis.Position = AxisPosition.Bottom;
				ByHorizontalAxis.ViewMaximum = 10;
				ByHorizontalAxis.AxisChanged += CategoryAxis_AxisChanged;

				// One column for each hour value from 1 through 24. An entry appears in the chart
				// only when its Hour lies in that range.
				for (int i = 1; i <= 24; i++)
				{
					// Sums every entry for the hour. For example, two entries for hour 9 with 300
					// and 200 steps give a column of 500.
					long StepOfTimespan = ByModel.InstantList.Any(x => x.Hour == i) ? ByModel.InstantList.Where(x => x.Hour == i).Select(x => x.Steps).Sum() : 0;
					// A category index of -1 lets OxyPlot place each column by its position in
					// Items, so column 0 is hour 1.
					ColumnItem ByColumnItem = new ColumnItem(StepOfTimespan, -1);
					ByColumnSeries.Items.Add(ByColumnItem);

					ByHorizontalAxis.ActualLabels.Add(i.ToString());

					if (StepOfTimespan > ByMaxStep)
					{
						ByMaxStep = StepOfTimespan;
					}

					if (StepOfTimespan < ByMinStep)
					{
						ByMinStep = StepOfTimespan;
					}
				}

				ByPlotModel.Series.Add(ByColumnSeries);
				ByPlotModel.PlotAreaBorderThickness = new OxyThickness(0);
				ByPlotModel.LegendBorderThickness = 0;

				// The left axis is built from the extreme column values found in the loop.
				var ByAxis = Globals.CalculateAxis(ByMaxStep, ByMinStep, AxisPosition.Left);

				ByPlotModel.Axes.Add(ByAxis);
				ByPlotModel.Axes.Add(ByHorizontalAxis);

				Chart_Instant.Model = ByPlotModel;
			}
		}
		#endregion

		#region 趨勢
		/// <summary>
		/// Queries with the start date, end date and interval from the search condition view.
		/// Failure handling is the same as for the instant data, and the indicator is always hidden
		/// in finally.
		/// </summary>
		private async Task LoadTrendDataAsync()
		{
			DataResponse<WalkTrendResponseViewModel> ByDataResponse;

			await SetLoadingVisibleAsync(true);

			try
			{
				ByDataResponse = await WalkServices.GetTrendDataAsync(RecordPageSearchConditionView.StartDate, RecordPageSearchConditionView.EndDate, RecordPageSearchConditionView.DateInterval, PatientRowId);

				if (!await CheckAuthorization(ByDataResponse, true))
				{
					return;
				}
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex);
				await ShowErrorMessage(ex);
				return;
			}
			finally
			{
				await SetLoadingVisibleAsync(false);
			}

			var ByViewModel = ByDataResponse.Data;

			//建立檢視模型並加入至表單
			if (!(ByViewModel.TrendList is null) && ByViewModel.TrendList.Count > 0)
			{
				//趨勢列表
				var ByListItems = new ObservableCollection<TrendListItem>();

				// The list is shown newest first. The chart grouping below walks TrendList in the
				// order the service returned it.
				foreach (var ByItem in ByViewModel.TrendList.OrderByDescending(m => m.Date))
				{
					TrendListItem ByListItem = new TrendListItem();
					ByListItem.Date = ByItem.Date;
					ByListItem.Goal = ByItem.Goal;
					ByListItem.Result = ByItem.Result;
					ByListItem.Total = ByItem.Total;

					ByListItems.Add(ByListItem);
				}

				ListView_TrendList.ItemsSource = ByListItems;

				//繪製圖表
				switch (ByViewModel.DateInterval)
				{
					case DateIntervalType.Day:
						// Keys are full DateTime values. Entries with the same date and time merge
						// into one point; entries on the same day with different times stay
						// separate.
						Dictionary<DateTime, int> ByTrendData = new Dictionary<DateTime, int>();

						foreach (var ByItem in ByViewModel.TrendList)
						{
							if (!ByTrendData.ContainsKey(ByItem.Date))
							{
								ByTrendData[ByItem.Date] = 0;
							}

							int CurrentValue = ByTrendData[ByItem.Date];
							CurrentValue += ByItem.Total;

							ByTrendData[ByItem.Date] = CurrentValue;
						}

						//趨勢資料(當天步數)
						var ByPlotModel = new PlotModel();
						var ByLineSeries = new LineSeries();
						ByLineSeries.MarkerType = MarkerType.Circle;
						ByLineSeries.MarkerSize = 4;
						ByLineSeries.MarkerStroke = OxyColors.White;
						ByLineSeries.BrokenLineColor = OxyColors.Blue;
						ByLineSeries.LabelFormatString = "{1}";

						var ByHorizontalAxis = new HorizontalCategoryAxis();
						ByHorizontalAxis.MinorStep = 1;
						ByHorizontalAxis.ViewMaximum = 5;

						int ByIndex = 0;

						// X positions run 0, 1, 2 in the dictionary's enumeration order, not
						// sorted by date. Each label is added at the same index as its point.
						foreach (var ByItem in ByTrendData)
						{
							ByLineSeries.Points.Add(new DataPoint(ByIndex, ByItem.Value));
							ByHorizontalAxis.Labels.Add(DralaTix.DateTimes.Format(ByItem.Key, DateTimeFormatType.ChineseMonth_Day));

							ByIndex++;
						}

						///加入隱藏軸(或直接加一條設定為隱藏的軸) 解決線圖過高時會被截斷的問題
						var ByDefaultVerticalAxis = new LinearAxis()
						{
							AbsoluteMinimum = 0,
							MaximumPadding = 1,
							MinimumPadding = 0,
							IsPanEnabled = false,
							IsAxisVisible = false,
							TickStyle = OxyPlot.Axes.TickStyle.None,
							Position = AxisPosition.Left
						};

						ByPlotModel.Series.Add(ByLineSeries);
						ByPlotModel.Axes.Add(ByHorizontalAxis);
						ByPlotModel.Axes.Add(ByDefaultVerticalAxis);
						ByPlotModel.PlotAreaBorderThickness = new OxyThickness(0);
						ByPlotModel.LegendBorderThickness = 0;

						Chart_Trend.Model = ByPlotModel;

						break;
					case DateIntervalType.Week:
						//起始輔助變數(避免下方str行過長)
						Dictionary<int, int> ByTrendData_ByWeek = new Dictionary<int, int>();
						// Week numbers come from the device's current culture calendar, so the
						// grouping follows that calendar.
						var ByCalendar = CultureInfo.CurrentCulture.Calendar;

						foreach (var ByItem in ByViewModel.TrendList)
						{
							// Weeks start on Sunday and week 1 is the one holding January 1. The
							// key is the year and week number, so the same week number in two
							// different years is two points.
							int ByWeek = ByItem.Date.Year * 100 + ByCalendar.GetWeekOfYear(ByItem.Date, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);

							if (!ByTrendData_ByWeek.ContainsKey(ByWeek))
							{
								ByTrendData_ByWeek[ByWeek] = 0;
							}

							int CurrentValue = ByTrendData_ByWeek[ByWeek];
							CurrentValue += ByItem.Total;

							ByTrendData_ByWeek[ByWeek] = CurrentValue;
						}

						//趨勢資料(當天步數)
						var ByPlotModel_ByWeek = new PlotModel();
						var ByLineSeries_ByWeek = new LineSeries();
						ByLineSeries_ByWeek.MarkerType = MarkerType.Circle;
						ByLineSeries_ByWeek.MarkerSize = 4;
						ByLineSeries_ByWeek.MarkerStroke = OxyColors.White;
						ByLineSeries_ByWeek.BrokenLineColor = OxyColors.Blue;
						ByLineSeries_ByWeek.LabelFormatString = "{1}";

						var ByHorizontalAxis_ByWeek = new CategoryAxis();
						ByHorizontalAxis_ByWeek.MinorStep = 1;
						ByHorizontalAxis_ByWeek.IsPanEnabled = false;
						ByHorizontalAxis_ByWeek.IsZoomEnabled = false;

						int ByIndex_ByWeek = 0;

						foreach (var ByItem in ByTrendData_ByWeek)
						{
							ByLineSeries_ByWeek.Points.Add(new DataPoint(ByIndex_ByWeek, ByItem.Value));
							// Labels number the points from 1 in enumeration order, so the first
							// plotted week is labelled week 1 whatever calendar week its key
							// holds.
							ByHorizontalAxis_ByWeek.Labels.Add($"第{ByIndex_ByWeek + 1}週");

							ByIndex_ByWeek++;
						}

						///加入隱藏軸(或直接加一條設定為隱藏的軸) 解決線圖過高時會被截斷的問題
						var ByDefaultVerticalAxis_ByWeek = new LinearAxis()
						{
							AbsoluteMinimum = 0,
							MaximumPadding = 1,
							MinimumPadding = 0,
							IsPanEnabled = false,
							IsAxisVisible = false,
							TickStyle = OxyPlot.Axes.TickStyle.None,
							Position = AxisPosition.Left
						};

						ByPlotModel_ByWeek.Series.Add(ByLineSeries_ByWeek);
						ByPlotModel_ByWeek.Axes.Add(ByHorizontalAxis_ByWeek);
						ByPlotModel_ByWeek.Axes.Add(ByDefaultVerticalAxis_ByWeek);
						ByPlotModel_ByWeek.PlotAreaBorderThickness = new OxyThickness(0);
						ByPlotModel_ByWeek.LegendBorderThickness = 0;

						Chart_Trend.Model = ByPlotModel_ByWeek;
						break;
					case DateIntervalType.Month:
						///繪製圖表
						Dictionary<int, int> ByTrendData_ByMonth = new Dictionary<int, int>();

						foreach (var ByItem in ByViewModel.TrendList)
						{
							// The key is the year and month, such as 202412, so the same month in
							// two different years is two points.
							int ByMonth = ByItem.Date.Year * 100 + ByItem.Date.Month;
							if (!ByTrendData_ByMonth.ContainsKey(ByMonth))
							{
								ByTrendData_ByMonth[ByMonth] = 0;
							}

							int CurrentValue = ByTrendData_ByMonth[ByMonth];
							CurrentValue += ByItem.Total;

							ByTrendData_ByMonth[ByMonth] = CurrentValue;
						}

						//趨勢資料(當天步數)
						var ByPlotModel_ByMonth = new PlotModel();
						var ByLineSeries_ByMonth = new LineSeries();
						ByLineSeries_ByMonth.MarkerType = MarkerType.Circle;
						ByLineSeries_ByMonth.MarkerSize = 4;
						ByLineSeries_ByMonth.MarkerStroke = OxyColors.White;
						ByLineSeries_ByMonth.BrokenLineColor = OxyColors.Blue;
						ByLineSeries_ByMonth.LabelFormatString = "{1}";

						var ByHorizontalAxis_ByMonth = new CategoryAxis();
						ByHorizontalAxis_ByMonth.MinorStep = 1;
						ByHorizontalAxis_ByMonth.IsPanEnabled = false;
						ByHorizontalAxis_ByMonth.IsZoomEnabled = false;

						int ByIndex_ByMonth = 0;

						foreach (var ByItem in ByTrendData_ByMonth)
						{
							ByLineSeries_ByMonth.Points.Add(new DataPoint(ByIndex_ByMonth, ByItem.Value));
							// The remainder recovers the month. For example, 202403 % 100 gives 3.
							// The year is not shown, so the same month in two years produces two
							// points with the same label.
							ByHorizontalAxis_ByMonth.Labels.Add($"{ByItem.Key % 100}月");

							ByIndex_ByMonth++;
						}

						///加入隱藏軸(或直接加一條設定為隱藏的軸) 解決線圖過高時會被截斷的問題
						var ByDefaultVerticalAxis_ByMonth = new LinearAxis()
						{
							AbsoluteMinimum = 0,
							MaximumPadding = 1,
							MinimumPadding = 0,
							IsPanEnabled = false,
							IsAxisVisible = false,
							TickStyle = OxyPlot.Axes.TickStyle.None,
							Position = AxisPosition.Left
						};

						ByPlotModel_ByMonth.Series.Add(ByLineSeries_ByMonth);
						ByPlotModel_ByMonth.Axes.Add(ByHorizontalAxis_ByMonth);
						ByPlotModel_ByMonth.Axes.Add(ByDefaultVerticalAxis_ByMonth);
						ByPlotModel_ByMonth.PlotAreaBorderThickness = new OxyThickness(0);
						ByPlotModel_ByMonth.LegendBorderThickness = 0;

						Chart_Trend.Model = ByPlotModel_ByMonth;
						break;
					// Any other interval updates the list but leaves Chart_Trend with its previous
					// model.
					default:
						break;
				}
			}
			else
			{
				//清空表單
				ObservableCollection<TrendListItem> ByListItems = new ObservableCollection<TrendListItem>();
				// Only the list is reset. Chart_Trend keeps whatever model it had.
				ListView_TrendList.ItemsSource = ByListItems;
			}
		}

		private void ListView_TrendList_LoadMore(object sender, EventArgs e)
		{
		}

		private async void OnDateIntervalSelectedIndexChanged(object sender, EventArgs e)
		{
			// The reload is skipped when the start date is after the end date. Equal dates still
			// load.
			if (RecordPageSearchConditionView.StartDate > RecordPageSearchConditionView.EndDate)
			{
				return;
			}

			await LoadTrendDataAsync();
		}

		/// <summary>
		/// One row of the trend list, copied from a trend entry.
		/// </summary>
		private class TrendListItem
		{
			public DateTime Date { get; set; }

			public int Total { get; set; }

			public int Goal { get; set; }

			public string RecordStatusText
			{
				get
				{
					// Only InSufficient maps to the first text; every other Result value shows the
					// second.
					if (Result == WalkResult.InSufficient)
					{
						return "不足";
					}
					else
					{
						return "達標";
					}
				}
			}

			public WalkResult Result { get; set; }

			/// <summary>
			/// Formats the row date with the month-day format, without the year.
			/// </summary>
			public string DateFormatText => DralaTix.DateTimes.Format(Date, DateTimeFormatType.MonthDay);
		}
		#endregion
	}
}
