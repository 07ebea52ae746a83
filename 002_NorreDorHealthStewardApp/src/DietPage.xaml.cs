/*
 * Shows the diet record in two tabs that share one DietViewModel. The instant tab reads today's
 * intake and goal from DietServices and adds the calories burnt walking, worked out from the
 * phone's step count. The trend tab reads a period of daily totals chosen in the search condition
 * view and turns them into a list and a line chart. RefreshData loads whichever tab is active; it
 * runs when the page is shown, and again whenever a page pushed from here (manual entry, photo
 * entry, a day's meals) raises UpdateCompleted. Each load shows the loading view and hides it in
 * finally, whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 飲食紀錄: 即時 (today's calories against the goal, what walking burnt, what is left; to record a
    /// meal by hand or by photo, and to the day's meals) and 趨勢 (each day's calories in a period, to
    /// that day's meals). MemberDietPage shows another member's trend only.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DietPage : DietBasicPage
    {
        private readonly DietViewModel _ViewModel = new DietViewModel();
        /// <summary>
        /// Instant is the tab shown first, so the first load reads today's data.
        /// </summary>
        private RecordPageTabsView.Tab _ActiveTab = RecordPageTabsView.Tab.Instant;

        /// <summary>
        /// 趨勢的查詢條件 (HospitalPatientRowId names the member; empty for the user)
        /// </summary>
        protected RecordTrendRequestViewModel TrendRequest { get; } = new RecordTrendRequestViewModel();

        /// <summary>
        /// 即時的查詢條件
        /// </summary>
        protected DietInstantRequestViewModel InstantRequest { get; } = new DietInstantRequestViewModel();

        /// <summary>
        /// The height of the tab bar; 0 hides it.
        /// </summary>
        public double TabsViewHeight
        {
            get { return this.Row_Tabs.Height.Value; }
            set
            {
                // The row gets an absolute height, and the bar is hidden at 0 so none of it shows
                // in the empty row.
                this.Row_Tabs.Height = new GridLength(value);
                this.TabsView.IsVisible = value > 0;
            }
        }

        public RecordPageTabsView.Tab ActiveTab
        {
            get { return this._ActiveTab; }
            // This only switches which content view is visible; callers load the tab's data
            // themselves afterwards.
            set
            {
                this._ActiveTab = value;
                this.ContentView_Instant.IsVisible = value == RecordPageTabsView.Tab.Instant;
                this.ContentView_Trend.IsVisible = value == RecordPageTabsView.Tab.Trend;
            }
        }

        public DietPage()
        {
            InitializeComponent();
            this.BindingContext = this._ViewModel;
            this.ProgressView_Calorie.BindingContext = this._ViewModel;
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await this.RefreshData();
        }

        private Task RefreshData()
        {
            // Any tab other than Instant loads the trend.
            return this.ActiveTab == RecordPageTabsView.Tab.Instant ? this.LoadInstantDataAsync() : this.LoadTrendDataAsync();
        }

        #region 即時
        private async Task LoadInstantDataAsync()
        {
            await this.SetLoadingVisibleAsync(true);
            try
            {
                this.InstantRequest.QueryDate = DateTime.Today;
                this.InstantRequest.DeviceId = DeviceInfo.DeviceIdentifier;
                var Response = await DietServices.GetInstantData(this.InstantRequest);
                // When authorization fails or there is no data, the view model keeps what it held,
                // and finally still hides the loading view.
                if (!await this.CheckAuthorization(Response, true) || Response.Data == null)
                    return;

                // What walking burnt today comes from the steps kept on the phone, as on the day page.
                long Steps = await WalkServices.GetToalSteps(DateTime.Today);
                double Distance = CalorieUtility.GetDistance(Steps, App.CurrentUser.Height);
                // Steps become a distance by the user's height, and the calorie count takes that
                // distance, the walk hours and the user's weight.
                this._ViewModel.Exercised = CalorieUtility.GetExercisedCalorie(await WalkServices.GetWalkHours(), Distance, App.CurrentUser.Weight);
                this._ViewModel.Goal = Response.Data.Goal;
                this._ViewModel.Current = Response.Data.Current;
                this._ViewModel.MealTimeList = Response.Data.MealTimeList;
                // The ring is given the goal and today's intake directly, and each assignment
                // recomputes its fill.
                this.ProgressView_Calorie.TargetValue = this._ViewModel.Goal;
                this.ProgressView_Calorie.CurrentValue = this._ViewModel.Current;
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

        private async void OnManualClicked(object sender, EventArgs e)
        {
            var Page = new DietManualPage();
            Page.UpdateCompleted += OnDietUpdated;
            // Each press makes a new page and subscribes OnDietUpdated to it, so a change saved
            // there reloads the active tab here.
            await this.Navigation.PushAsync(Page);
        }

        private async void OnPhotoClicked(object sender, EventArgs e)
        {
            var Page = new DietPhotoPage();
            Page.UpdateCompleted += OnDietUpdated;
            await this.Navigation.PushAsync(Page);
        }

        private async void OnTodayClicked(object sender, EventArgs e)
        {
            await this.OpenDatePage(DateTime.Today);
        }
        #endregion

        #region 趨勢
        private async Task LoadTrendDataAsync()
        {
            // A start after the end makes no request and leaves the previous trend on screen.
            if (this.RecordPageSearchConditionView.StartDate > this.RecordPageSearchConditionView.EndDate)
                return;
            await this.SetLoadingVisibleAsync(true);
            try
            {
                this.TrendRequest.DateInterval = this.RecordPageSearchConditionView.DateInterval;
                this.TrendRequest.SearchBeginDate = this.RecordPageSearchConditionView.StartDate.Date;
                this.TrendRequest.SearchEndDate = this.RecordPageSearchConditionView.EndDate.Date;
                this.TrendRequest.DeviceId = DeviceInfo.DeviceIdentifier;
                var Response = await DietServices.GetTrendData(this.TrendRequest);
                if (!await this.CheckAuthorization(Response, true) || Response.Data == null)
                    return;

                var Days = new List<DietDateRecordViewModel>();
                // A null TrendList counts as empty. Days are sorted oldest first and copied
                // property by property into the list's record type.
                foreach (var Item in (Response.Data.TrendList ?? new List<DietHeadResponseViewModel>()).OrderBy(m => m.CreateDate))
                {
                    var Day = new DietDateRecordViewModel();
                    Commons.CopyFromObject(Item, Day);
                    Days.Add(Day);
                }
                this._ViewModel.DateInterval = Response.Data.DateInterval;
                this._ViewModel.TrendList = Days;
                // Order is the position in that oldest-first list, so days from 03/01 to 03/03
                // plot as points 0, 1, 2, labelled 03/01, 03/02, 03/03.
                this._ViewModel.TrendChartList = Days.Select((m, i) => new ChartViewModel { XText = m.CreateDate.ToString("MM/dd"), Value = m.TotalCalorie, Order = i }).ToList();

                // The list shows the newest day first; the chart runs from the oldest.
                this.ListView_Trend.ItemsSource = Days.OrderByDescending(m => m.CreateDate).ToList();
                this.Chart_Trend.Model = ChartViewModel.CreateLineChart(new Dictionary<string, List<ChartViewModel>> { { "熱量", this._ViewModel.TrendChartList } });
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

        /// <summary>
        /// Reloads the trend on each change of the search condition, whichever tab is active.
        /// </summary>
        private async void OnSearchConditionChanged(object sender, EventArgs e)
        {
            await this.LoadTrendDataAsync();
        }

        private async void OnTrendItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The day page shows the user's own meals, so another member's days open nothing.
            if (e.Item is DietDateRecordViewModel Day && string.IsNullOrEmpty(this.TrendRequest.HospitalPatientRowId))
                await this.OpenDatePage(Day.CreateDate);
        }
        #endregion

        private async void OnInstantTabTap(object sender, EventArgs e)
        {
            this.ActiveTab = RecordPageTabsView.Tab.Instant;
            // Loads the chosen tab on every switch, not only the first time.
            await this.LoadInstantDataAsync();
        }

        private async void OnTrendTabTap(object sender, EventArgs e)
        {
            this.ActiveTab = RecordPageTabsView.Tab.Trend;
            await this.LoadTrendDataAsync();
        }

        /// <summary>
        /// Shared by the today button and a tapped trend day. Changes saved on the day page refresh
        /// this page through OnDietUpdated.
        /// </summary>
        private async Task OpenDatePage(DateTime ByDate)
        {
            var Page = new DietDatePage(ByDate);
            Page.UpdateCompleted += OnDietUpdated;
            await this.Navigation.PushAsync(Page);
        }

        /// <summary>
        /// Reloads only the tab that is active when the pushed page reports its update.
        /// </summary>
        private async void OnDietUpdated(object sender, EventArgs e)
        {
            await this.RefreshData();
        }
    }
}
