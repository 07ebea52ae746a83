/*
 * Shows a news list with three tabs (latest, all, favorites) and fetches it page by page from
 * NewsServices, optionally filtered by a keyword. A tab tap or RefreshData restyles the tab
 * headers and runs LoadData. LoadData starts again at page 1 with empty per-tab lists and binds a
 * fresh ObservableCollection to the ListView. OnListLoadMore requests the next page and appends to
 * that same collection. The fields _CurrentTab, _CurrentPage, _Loading and _LoadVersion are shared
 * by these paths: _LoadVersion lets older loads drop their results once a newer LoadData has
 * started, and _Loading blocks item taps and load-more while a page is being opened or fetched.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsTabContentView : TabContentView
    {
        #region 宣告變數

        /// <summary>
        /// Built once in Initialize and handed to HomePage each time RefreshData runs.
        /// </summary>
        private NewsFilterView _FilterView;
        /// <summary>
        /// Per-tab lists that build up across pages through Union in LoadPageData; LoadData
        /// replaces all three with new empty lists, and the current tab's list is passed to
        /// NewsContentPage.
        /// </summary>
        private List<NewsItemViewModel> _LatestNewsList;
        private List<NewsItemViewModel> _AllNewsList;
        private List<NewsItemViewModel> _FavoriteNewsList;
        /// <summary>
        /// Chooses which tab's data is requested, which list it is merged into, and whether opening
        /// an item checks permission first.
        /// </summary>
        private NewsTabType _CurrentTab;
        /// <summary>
        /// Page number, starting at 1; LoadData sets it back to 1 and OnListLoadMore moves it
        /// forward.
        /// </summary>
        private int _CurrentPage;
        /// <summary>
        /// Set while an item is opening or another page is loading; a tap during that time gets an
        /// alert and load-more is skipped.
        /// </summary>
        private bool _Loading;
        /// <summary>
        /// Raised by each LoadData call; a load whose captured number no longer matches discards
        /// its results and leaves the loading UI alone.
        /// </summary>
        private int _LoadVersion;
        /// <summary>
        /// Read by the parameterless LoadData and by load-more; nothing in this class assigns it,
        /// so ReloadData's keyword is used only for that one load.
        /// </summary>
        public string CurrentKeyword;

        #endregion 宣告變數

        #region 初始化

        public NewsTabContentView(HomePage ByPage) : base(ByPage)
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            // All news is the default tab until the user or RefreshData picks another.
            _CurrentTab = NewsTabType.AllNews;
            _FilterView = new NewsFilterView(HomePage, this);
            _LatestNewsList = new List<NewsItemViewModel>();
            _AllNewsList = new List<NewsItemViewModel>();
            // Starting with empty lists means an item tap before the first load still has a
            // non-null list to pass on.
            _FavoriteNewsList = new List<NewsItemViewModel>();
        }

        #endregion 初始化

        #region Tab 選項相關

        /// <summary>
        /// Called without await from the tap handlers and RefreshData, so the data load runs on its
        /// own after the header style update has been queued.
        /// </summary>
        public async void OnTabChanged(NewsTabType ByCurrentTab)
        {
            _CurrentTab = ByCurrentTab;
            // Header styling is queued to the main thread; LoadData starts without waiting for it.
            Device.BeginInvokeOnMainThread(() =>
            {
                switch (_CurrentTab)
                {
                    case NewsTabType.LatestNews:
                        SetTabStyle(Label_LatestNews, true);
                        SetTabStyle(Label_AllNews, false);
                        SetTabStyle(Label_FavoriteNews, false);
                        break;

                    case NewsTabType.AllNews:
                        SetTabStyle(Label_LatestNews, false);
                        SetTabStyle(Label_AllNews, true);
                        SetTabStyle(Label_FavoriteNews, false);
                        break;

                    case NewsTabType.FavoriteNews:
                        SetTabStyle(Label_LatestNews, false);
                        SetTabStyle(Label_AllNews, false);
                        SetTabStyle(Label_FavoriteNews, true);
                        break;
                }
            });
            await LoadData();
        }

        [Obsolete]
        private void SetTabStyle(Label ByTab, bool Selected)
        {
            // Selected tab: white background and dark orange text; other tabs: dark sea green
            // background and black text.
            ByTab.BackgroundColor = Selected ? Color.White : Color.DarkSeaGreen;
            ByTab.TextColor = Selected ? Color.DarkOrange : Color.Black;
        }

        private void SetTabStyle(BorderBottomView ByTab, bool Selected)
        {
            // For the BorderBottomView overload, the selected state is given to the view's Active
            // flag.
            ByTab.Active = Selected;
        }

        private void Label_LatestNews_OnTapped(object sender, EventArgs e)
        {
            OnTabChanged(NewsTabType.LatestNews);
        }

        private void Label_AllNews_OnTapped(object sender, EventArgs e)
        {
            OnTabChanged(NewsTabType.AllNews);
        }

        private void Label_FavoriteNews_OnTapped(object sender, EventArgs e)
        {
            OnTabChanged(NewsTabType.FavoriteNews);
        }

        #endregion Tab 選項相關

        #region 消息選項相關

        private async void ListView_NewsList_ItemTapped(object sender, EventArgs e)
        {
            if (_Loading)
            {
                // Taps during an open or a load-more are turned away with an alert instead of
                // being queued.
                await HomePage.DisplayAlert("稍等一下", "目前動作正在執行，請稍後", "我知道了");
                return;
            }

            HomePage.ShowLoadingUI = true;
            // The item comes from the tapped NewsItemView's BindingContext, not from the event
            // arguments.
            var ViewModel = (sender as NewsItemView).BindingContext as NewsItemViewModel;
            if (ViewModel == null) return;

            List<NewsItemViewModel> CurrentList = null;
            bool CheckAuth = false;
            // Only favorites set CheckAuth, so only those items are fetched again with a
            // permission check before opening.
            switch (_CurrentTab)
            {
                case NewsTabType.LatestNews:
                    CurrentList = _LatestNewsList;
                    CheckAuth = false;
                    break;

                case NewsTabType.AllNews:
                    CurrentList = _AllNewsList;
                    CheckAuth = false;
                    break;

                case NewsTabType.FavoriteNews:
                    CurrentList = _FavoriteNewsList;
                    CheckAuth = true;
                    break;
            }
            // OpenContentPage is not awaited, so the next line hides the loading UI as soon as
            // OpenContentPage reaches its first await.
            OpenContentPage(CheckAuth, ViewModel, this, CurrentList);
            HomePage.ShowLoadingUI = false;
        }

        /// <summary>
        /// Opens a news item. Favorites first get a permission check, and types 11 and 12 need a
        /// video URL and user confirmation. Every early return clears _Loading; an exception is
        /// logged and then falls through to the final reset.
        /// </summary>
        public async void OpenContentPage(bool CheckAuth, NewsItemViewModel ByViewModel, NewsTabContentView ByNewsTabContentView, List<NewsItemViewModel> ByList = null)
        {
            _Loading = true;
            try
            {
                if (CheckAuth)
                {
                    var DataResponse = await NewsServices.CheckPermissionAndGetItem(ByViewModel.RowId);
                    var Authorized = await HomePage.CheckAuthorization(DataResponse);
                    if (!Authorized)
                    {
                        _Loading = false;
                        return;
                    }
                    // Data is a pair: Item1 says whether this user may view the item, and Item2 is
                    // the item that then replaces the tapped view model.
                    var value = DataResponse.Data;
                    if (!value.Item1)
                    {
                        await HomePage.ShowMessage("您目前的身分無法查看此則消息");
                        _Loading = false;
                        return;
                    }
                    ByViewModel = value.Item2;
                }

                // For types 11 and 12 the cast NewsType name is put into the prompt about leaving
                // the app; without a VideoUrl an error message is shown, but the content page is
                // still pushed.
                if (ByViewModel.Type == 11 || ByViewModel.Type == 12)
                {
                    if (string.IsNullOrEmpty(ByViewModel.VideoUrl))
                    {
                        await HomePage.ShowMessage("無法播放這個影片，請稍後再試");
                    }
                    else
                    {
                        // The item is marked as read and Badge is updated before the confirmation,
                        // so this happens even when the user then cancels.
                        Badge = await SetReadAndGetBadge(ByViewModel.RowId);
                        var Result = await HomePage.DisplayAlert("溫馨提醒", "您即將離開示範醫療小管家APP，確定要前往" + ((NewsType)ByViewModel.Type).ToString() + "？", "我確定", "再考慮一下");
                        if (!Result)
                        {
                            _Loading = false;
                            return;
                        }
                    }
                }

                await Navigation.PushAsync(new NewsContentPage(ByNewsTabContentView, ByViewModel, ByList));
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
            }
            _Loading = false;
        }

        /// <summary>
        /// Returns 0 when authorization fails or the status is not OK. After an exception it
        /// returns the data of any response already received, or 0 when there was none. The loading
        /// indicator is hidden in every case.
        /// </summary>
        private async Task<int> SetReadAndGetBadge(string ByRowId)
        {
            await HomePage.SetLoadingVisibleAsync(true);
            DataResponse<int> DataResponse = null;
            try
            {
                DataResponse = await NewsServices.SetReadAndGetBadge(ByRowId);
                var AuthResptn = await HomePage.CheckAuthorization(DataResponse);
                if (!AuthResptn) return 0;
                if (DataResponse.StatusCode != HttpStatusCode.OK) return 0;
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
                await HomePage.ShowErrorMessage(exception);
            }
            finally
            {
                await HomePage.SetLoadingVisibleAsync(false);
            }
            return DataResponse == null ? 0 : DataResponse.Data;
        }

        #endregion 消息選項相關

        #region 資料載入

        private async Task LoadData()
        {
            await LoadData(CurrentKeyword);
        }

        private async Task LoadData(string ByKeyword)
        {
            // Capture this load's number; a later LoadData call raises _LoadVersion so this one
            // can see it is stale after its await.
            int Version = ++_LoadVersion;
            HomePage.ShowLoadingUI = true;
            // Every full load starts again from page 1 with empty lists. Load-more increments from
            // here.
            _CurrentPage = 1;
            _LatestNewsList = new List<NewsItemViewModel>();
            _AllNewsList = new List<NewsItemViewModel>();
            _FavoriteNewsList = new List<NewsItemViewModel>();

            // Old items are removed from the list before the request, so results from the previous
            // tab or keyword are not shown while loading.
            ListView_NewsList.ItemsSource = null;
            try
            {
                var NewsList = await LoadPageData(ByKeyword);
                // Example: load 1 and then load 2 start, and load 1 finishes first; 1 != 2, so its
                // results are thrown away and the UI is left to load 2.
                if (Version != _LoadVersion)
                    return;

                // A null result (failed authorization or an exception in LoadPageData) is shown
                // the same way as an empty page: the no-data label.
                if (NewsList == null || NewsList.Count == 0)
                {
                    Label_NoData.IsVisible = true;
                    ListView_NewsList.IsVisible = false;
                    return;
                }
                else
                {
                    Label_NoData.IsVisible = false;
                    ListView_NewsList.IsVisible = true;
                }

                var NewsObservableCollection = new System.Collections.ObjectModel.ObservableCollection<NewsItemViewModel>();
                foreach (var item in NewsList)
                {
                    NewsObservableCollection.Add(item);
                }
                //並非背景執行才更新，否則會造成crash
                Device.BeginInvokeOnMainThread(() =>
                {
                    ListView_NewsList.ItemsSource = NewsObservableCollection;
                });
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
                await HomePage.ShowErrorMessage(exception);
            }
            finally
            {
                // Only the newest load hides the loading UI, so a stale load finishing early does
                // not hide the spinner of a load still running.
                if (Version == _LoadVersion)
                    HomePage.ShowLoadingUI = false;
            }
        }

        [Obsolete]
        private async Task<List<NewsItemViewModel>> LoadPageData()
        {
            return await LoadPageData(string.Empty);
        }

        /// <summary>
        /// Shows the filter button, hands our filter view to HomePage, and reloads the current tab.
        /// The returned task is already complete, so callers do not wait for the reload.
        /// </summary>
        public override Task RefreshData()
        {
            HomePage.ShowFilterButton = true;
            HomePage.FilterView = _FilterView;
            OnTabChanged(_CurrentTab);
            return Task.FromResult(true);
        }

        /// <summary>
        /// Fetches page _CurrentPage for the current tab and merges it into that tab's list. Union
        /// keeps the items already there first and drops duplicates by the item type's equality. It
        /// returns null if authorization fails or the call throws.
        /// </summary>
        private async Task<List<NewsItemViewModel>> LoadPageData(string ByKeyword)
        {
            List<NewsItemViewModel> NewsList = null;
            try
            {
                var DataResponse = await NewsServices.GetNewsList(_CurrentPage, _CurrentTab, ByKeyword);
                var Authorized = await HomePage.CheckAuthorization(DataResponse);
                if (!Authorized) return NewsList;
                NewsList = DataResponse.Data;
                switch (_CurrentTab)
                {
                    case NewsTabType.LatestNews:
                        _LatestNewsList = _LatestNewsList.Union(NewsList).ToList();
                        break;

                    case NewsTabType.AllNews:
                        _AllNewsList = _AllNewsList.Union(NewsList).ToList();
                        break;

                    case NewsTabType.FavoriteNews:
                        _FavoriteNewsList = _FavoriteNewsList.Union(NewsList).ToList();
                        break;
                }
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
                await HomePage.ShowErrorMessage(exception);
            }
            return NewsList;
        }

        public async Task ReloadData(string ByKeyword)
        {
            await LoadData(ByKeyword);
        }

        /// <summary>
        /// Reloads only while the favorites tab is active, so other tabs keep their current list.
        /// </summary>
        public async Task ReloadFavoriteList(string ByKeyword)
        {
            if (_CurrentTab == NewsTabType.FavoriteNews)
            {
                await LoadData(ByKeyword);
            }
        }

        /// <summary>
        /// Gets the next page when list items become visible. It holds _Loading for the whole fetch
        /// so that scrolling cannot start overlapping page requests.
        /// </summary>
        private async void OnListLoadMore(object sender, ItemVisibilityEventArgs e)
        {
            if (_Loading) return;

            _Loading = true;
            // The version is captured but not raised, so a full LoadData started during this fetch
            // makes the page's results be dropped.
            int Version = _LoadVersion;
            _CurrentPage++;
            HomePage.ShowLoadingUI = true;
            try
            {
                var _NewsList = await LoadPageData(CurrentKeyword);
                if (Version != _LoadVersion)
                    return;

                if (_NewsList == null || _NewsList.Count == 0)
                {
                    // An empty page moves the counter back, so the next trigger asks for the same
                    // page again: after page 3 comes back empty, the counter returns to 2 and the
                    // next request is for page 3 again.
                    _CurrentPage--;
                    return;
                }
                // Items are added to the collection LoadData bound, so the ListView appends them
                // without a rebind.
                var NewsObservableCollection = ListView_NewsList.ItemsSource as System.Collections.ObjectModel.ObservableCollection<NewsItemViewModel>;
                foreach (var item in _NewsList)
                {
                    NewsObservableCollection.Add(item);
                }
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
            }
            finally
            {
                // The spinner is hidden only if no newer full load owns it, but _Loading is always
                // cleared.
                if (Version == _LoadVersion)
                    HomePage.ShowLoadingUI = false;
                _Loading = false;
            }
        }

        /// <summary>
        /// Overload with the general EventArgs signature; it has no body, and the paging logic is
        /// in the ItemVisibilityEventArgs overload.
        /// </summary>
        private void OnListLoadMore(object sender, EventArgs e)
        {
        }

        #endregion 資料載入
    }
}
