using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The page the measurement histories stand on (BloodPressurePage, BloodGlucosePage and their
    /// Member* pages, MemberBmiPage): the tabs of the periods (一週, 一個月, 三個月, 全部) above its
    /// HistoryContent. The readings are loaded (LoadRecordsAsync) when the page is first shown and
    /// again on each tab, with Request naming the period and the member.
    /// </summary>
    [ContentProperty(nameof(HistoryContent))]
    public class MeasureHistoryPage : StandardPage
    {
        private readonly ContentView _HistoryContentView;
        private readonly Dictionary<BorderBottomView, MeasureTabType> _Tabs = new Dictionary<BorderBottomView, MeasureTabType>();

        /// <summary>
        /// 查詢條件: RowId and RowIdSourceType name the member (empty for the user).
        /// </summary>
        protected MeasureDataRequestViewModel Request { get; } = new MeasureDataRequestViewModel
        {
            MeasureTabType = MeasureTabType.Week,
            SearchType = MeasureDataSearchType.All
        };

        /// <summary>
        /// Whether readings may be added, edited and deleted here (the user's own page).
        /// </summary>
        protected bool CanEdit { get; set; } = true;

        public View HistoryContent
        {
            get { return this._HistoryContentView.Content; }
            set { this._HistoryContentView.Content = value; }
        }

        public MeasureHistoryPage()
        {
            var TabsGrid = new Grid { ColumnSpacing = 0 };
            foreach (var Tab in new[] { Tuple.Create("一週", MeasureTabType.Week), Tuple.Create("一個月", MeasureTabType.Month), Tuple.Create("三個月", MeasureTabType.ThreeMonths), Tuple.Create("全部", MeasureTabType.All) })
            {
                var TabView = new BorderBottomView { Text = Tab.Item1, Active = Tab.Item2 == this.Request.MeasureTabType };
                TabView.Tapped += OnTabSelected;
                this._Tabs.Add(TabView, Tab.Item2);
                TabsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                TabsGrid.Children.Add(TabView, this._Tabs.Count - 1, 0);
            }
            this._HistoryContentView = new ContentView();
            var Layout = new Grid { RowSpacing = 2 };
            Layout.RowDefinitions.Add(new RowDefinition { Height = GridStyle.BorderBottomHeight });
            Layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            Layout.Children.Add(TabsGrid, 0, 0);
            Layout.Children.Add(this._HistoryContentView, 0, 1);
            this.MainContent = Layout;
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await this.LoadDataAsync();
        }

        /// <summary>
        /// Loads and shows the readings of Request.
        /// </summary>
        protected virtual Task LoadRecordsAsync()
        {
            return Task.FromResult(true);
        }

        protected async Task LoadDataAsync()
        {
            await this.SetLoadingVisibleAsync(true);
            try
            {
                await this.LoadRecordsAsync();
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

        private async void OnTabSelected(object sender, EventArgs e)
        {
            foreach (var Tab in this._Tabs)
            {
                Tab.Key.Active = Tab.Key == sender;
                if (Tab.Key == sender)
                    this.Request.MeasureTabType = Tab.Value;
            }
            await this.LoadDataAsync();
        }
    }
}
