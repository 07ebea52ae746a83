/*
 * Shows a paged list of app notices, split into category tabs built from the AppNoticeCategory
 * values that carry a Description attribute, with All left out. Each time the page is shown, the
 * Unread tab is selected, and every tab change clears the list and reloads it from page 1.
 * Scrolling appends later pages. A load-version counter shared by LoadData and OnListLoadMore lets
 * results from a superseded request be dropped. Tapping a notice marks it read on the service and
 * in the list, then either pushes a page or records a link target on HomePage and pops back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using DralaTix;
using DralaTix.XamarinApp.Xaml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoticeCenterPage : StandardPage
    {
        #region Local Property
        /// <summary>
        /// 目前分類項目
        /// </summary>
        private Dictionary<AppNoticeCategory, NoticeCategoryItem> _CategoryDictionary;
        /// <summary>
        /// 目前的頁籤
        /// </summary>
        private AppNoticeCategory _CurrentTab;
        /// <summary>
        /// 目前的資料頁面
        /// </summary>
        private int _CurrentPage;
        /// <summary>
        /// 讀取中
        /// </summary>
        private bool _Loading;
        /// <summary>
        /// 目前的讀取序號
        /// </summary>
        private int _LoadVersion;
        #endregion
        public NoticeCenterPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 當顯示
        /// </summary>
        protected override void OnShown()
        {
            base.OnShown();
            Initialize();
        }

        #region Local Method
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // This runs on every OnShown, so showing the page again resets the view to the Unread
            // tab and reloads it.
            _CurrentTab = AppNoticeCategory.Unread;
            SetCategory();
            SetTabStyle();
        }
        /// <summary>
        /// 設定類別
        /// </summary>
        private void SetCategory()
        {
            _CategoryDictionary = new Dictionary<AppNoticeCategory, NoticeCategoryItem>();
            // Tabs are created in the enum's declaration order, and the dictionary keeps one tab
            // item per category.
            var List = Enum.GetValues(typeof(AppNoticeCategory)).Cast<AppNoticeCategory>().ToList();
            if (List == null || List.Count == 0)
                return;
            foreach (AppNoticeCategory Category in List)
            {
                if (Category == AppNoticeCategory.All)
                    continue;
                // A category without a Description attribute gets no tab, and the description text
                // becomes the tab's label.
                var Attribute = Enums.GetAttribute<System.ComponentModel.DescriptionAttribute>(Category);
                if (Attribute == null)
                    continue;
                NoticeCategoryItem noticeCategoryItem = new NoticeCategoryItem(Category, Attribute.Description);
                // Both tab taps and item taps go through Item_OnTapped, which uses the sender to
                // find the category.
                noticeCategoryItem.Tapped += TapGestureRecognizer_Tapped;
                _CategoryDictionary.Add(Category, noticeCategoryItem);
                StackLayout_Category.Children.Add(noticeCategoryItem);
            }
        }
        /// <summary>
        /// 目錄點擊
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Item_OnTapped(sender, e);
        }
        /// <summary>
        /// 項目點擊
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_OnTapped(object sender, EventArgs e)
        {
            var Item = sender as NoticeCategoryItem;
            if (Item == null)
                return;
            // The tab and page are set before SetTabStyle, because that call ends in LoadData, and
            // LoadPageData reads both fields when it builds the request.
            _CurrentTab = Item.Category;
            _CurrentPage = 1;
            SetTabStyle();
        }
        /// <summary>
        /// 設定頁籤樣式
        /// </summary>
        private void SetTabStyle(NoticeCategoryItem ByBorderBottomView, bool Selected)
        {
            // Only the item's Active flag is changed here, and the item decides how that looks.
            ByBorderBottomView.Active = Selected;
        }
        /// <summary>
        /// 設定頁籤樣式
        /// </summary>
        private async void SetTabStyle()
        {
            // Exactly one tab, the one whose key equals _CurrentTab, is marked active, and all the
            // others are cleared.
            foreach (KeyValuePair<AppNoticeCategory, NoticeCategoryItem> KeyValue in _CategoryDictionary)
            {
                if (KeyValue.Key == _CurrentTab)
                    SetTabStyle(KeyValue.Value, true);
                else
                    SetTabStyle(KeyValue.Value, false);
            }
            // This is awaited inside an async void method, so LoadData must handle its own
            // exceptions, which it does in its catch block.
            await LoadData();
        }
        #endregion
        #region Event
        /// <summary>
        /// 資料來源
        /// </summary>
        /// <returns></returns>
        private async Task LoadData()
        {
            // Each full reload takes a new version number. If the Unread tab loads as version 1
            // and another tab is tapped before it returns, that tap becomes version 2. When
            // version 1 finishes, 1 != 2, so its rows are not shown and its finally block leaves
            // the spinner for version 2 to hide.
            int Version = ++_LoadVersion;
            ShowLoadingUI = true;
            _CurrentPage = 1;
            // Clearing ItemsSource here empties the list while the new tab's first page is
            // fetched.
            ListView_Notices.ItemsSource = null;
            try
            {
                var DataList = await LoadPageData();
                if (Version != _LoadVersion)
                    return;
                // A null result, which LoadPageData returns on an auth failure or an error, is
                // treated the same as an empty page and shows the no-data label.
                if (DataList == null || DataList.Count == 0)
                {
                    Label_NoData.IsVisible = true;
                    ListView_Notices.IsVisible = false;
                    return;
                }
                Label_NoData.IsVisible = false;
                ListView_Notices.IsVisible = true;
                ObservableCollection<AppNoticeItemViewModel> dataSource = new ObservableCollection<AppNoticeItemViewModel>();
                foreach (AppNoticeItemViewModel item in DataList)
                    dataSource.Add(item);
                // The new ObservableCollection becomes the list's source, and later pages are
                // appended to whatever collection is the source at that time.
                Device.BeginInvokeOnMainThread(() =>
                {
                    ListView_Notices.ItemsSource = dataSource;
                });
                ListView_Notices.ScrollTo(dataSource.FirstOrDefault(), ScrollToPosition.Start, true);
                return;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // Only the newest load hides the loading UI, so a stale load that finishes late
                // cannot hide a spinner that still belongs to a running request.
                if (Version == _LoadVersion)
                    ShowLoadingUI = false;
            }
        }
        /// <summary>
        /// 載入分頁資料
        /// </summary>
        /// <returns></returns>
        private async Task<List<AppNoticeItemViewModel>> LoadPageData()
        {
            List<AppNoticeItemViewModel> List = null;
            try
            {
                // The page number and tab are read when the call is made, so callers must update
                // _CurrentPage and _CurrentTab before awaiting this.
                var Response = await AppNoticeServices.GetList(_CurrentPage, _CurrentTab, false);
                // When CheckAuthorization returns false, the method returns null, and both callers
                // handle null the same as an empty result.
                if (!await CheckAuthorization(Response, true))
                    return List;
                List = Response.Data;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            return List;
        }
        /// <summary>
        /// 目錄更多讀取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnListLoadMore(object sender, ItemVisibilityEventArgs e)
        {
            // _Loading stops appearing-item events from starting overlapping page fetches while
            // one is still pending.
            if (_Loading)
                return;
            _Loading = true;
            // The version is captured but not incremented, so a tab change during this fetch makes
            // its result stale without cancelling a full reload.
            int Version = _LoadVersion;
            // The page number goes up before the fetch. If page 3 comes back empty, the next line
            // sets it back to 2, so a later scroll asks for page 3 again.
            _CurrentPage++;
            ShowLoadingUI = true;
            try
            {
                var DataList = await LoadPageData();
                if (Version != _LoadVersion)
                    return;
                if (DataList == null || DataList.Count == 0)
                {
                    _CurrentPage--;
                    return;
                }
                // The source is read again at this point rather than held earlier, because item
                // taps replace it with a new collection, and the new rows must go into the one on
                // screen.
                var dataSource = ListView_Notices.ItemsSource as ObservableCollection<AppNoticeItemViewModel>;
                foreach (AppNoticeItemViewModel item in DataList)
                    dataSource.Add(item);
                return;
            }
            catch (Exception ex)
            {
                // Errors here are only logged. Unlike LoadData, no error dialog is shown while
                // scrolling.
                Logs.LogOfExceptionAsync(ex, false);
                return;
            }
            finally
            {
                if (Version == _LoadVersion)
                    ShowLoadingUI = false;
                // This flag is cleared even for a stale fetch, so later scrolling can load again.
                _Loading = false;
            }
        }
        /// <summary>
        /// 目錄點選
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ListView_Notices_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // A tap while a page fetch is pending is refused with a wait message, so the list is
            // not rebuilt while rows are being appended.
            if (_Loading)
            {
                await DisplayAlert("稍等一下", "目前動作正在執行，請稍後", "我知道了");
                return;
            }
            var ListView = sender as ListView;
            // Clearing the selection removes the highlight from the tapped row.
            ListView.SelectedItem = null;
            AppNoticeItemViewModel ViewModel = e.Item as AppNoticeItemViewModel;
            if (ViewModel == null)
                return;
            await AppNoticeServices.SetRead(ViewModel.RowId);
            var dataSource = ListView.ItemsSource as ObservableCollection<AppNoticeItemViewModel>;
            // A new collection is built from the same item objects, with the tapped one's Status
            // set to read, and replaces the source so the list binds its rows again.
            ObservableCollection<AppNoticeItemViewModel> dataSource2 = new ObservableCollection<AppNoticeItemViewModel>();
            foreach (AppNoticeItemViewModel item in dataSource)
            {
                if (item.RowId == ViewModel.RowId)
                {
                    item.Status = true;
                }
                dataSource2.Add(item);
            }
            ListView_Notices.ItemsSource = dataSource2;
            // A notice with no target is only marked read, and no navigation happens.
            if (ViewModel.Target == AppNoticeTarget.None)
                return;
            ShowLoadingUI = true;
            switch (ViewModel.Target)
            {
                case AppNoticeTarget.BloodPressure:
                    await Navigation.PushAsync(new BloodPressurePage());
                    break;
                case AppNoticeTarget.BloodGlucose:
                    await Navigation.PushAsync(new BloodGlucosePage());
                    break;
                case AppNoticeTarget.MedicineAlarm:
                    await Navigation.PushAsync(new MedicineAlarmListPage());
                    break;
                case AppNoticeTarget.Calendar:
                    // Calendar, News and Relative targets are not opened from here. The target
                    // type and row id are stored in HomePage.LinkTarget, and this page is popped.
                    HomePage.LinkTarget.Add(UriLinkTarget.Calendar, ViewModel.TargetRowId);
                    await Navigation.PopAsync();
                    break;
                case AppNoticeTarget.News:
                    HomePage.LinkTarget.Add(UriLinkTarget.News, ViewModel.TargetRowId);
                    await Navigation.PopAsync();
                    break;
                case AppNoticeTarget.Relative:
                    HomePage.LinkTarget.Add(UriLinkTarget.Relative, ViewModel.TargetRowId);
                    await Navigation.PopAsync();
                    break;
            }
            // This reset runs only if the navigation awaits above finish without throwing.
            ShowLoadingUI = false;
        }
        /// <summary>
        /// 項目點擊
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ContentView_ListItem_Tapped(object sender, EventArgs e)
        {
            if (_Loading)
            {
                await DisplayAlert("稍等一下", "目前動作正在執行，請稍後", "我知道了");
                return;
            }
            // This handler is attached to an item's view, so the notice is taken from its
            // BindingContext rather than from event args.
            var ContentView = sender as ContentView;
            if (ContentView == null)
                return;
            AppNoticeItemViewModel ViewModel = ContentView.BindingContext as AppNoticeItemViewModel;
            if (ViewModel == null)
                return;
            await AppNoticeServices.SetRead(ViewModel.RowId);
            var dataSource = ListView_Notices.ItemsSource as ObservableCollection<AppNoticeItemViewModel>;
            ObservableCollection<AppNoticeItemViewModel> dataSource2 = new ObservableCollection<AppNoticeItemViewModel>();
            foreach (AppNoticeItemViewModel item in dataSource)
            {
                if (item.RowId == ViewModel.RowId)
                {
                    item.Status = true;
                }
                dataSource2.Add(item);
            }
            ListView_Notices.ItemsSource = dataSource2;
            if (ViewModel.Target == AppNoticeTarget.None)
                return;
            // The loading overlay is shown through SetLoadingVisibleAsync, and the finally block
            // hides it even when navigation throws.
            await SetLoadingVisibleAsync(true);
            try
            {
                switch (ViewModel.Target)
                {
                    case AppNoticeTarget.BloodPressure:
                        await Navigation.PushAsync(new BloodPressurePage());
                        break;
                    case AppNoticeTarget.BloodGlucose:
                        await Navigation.PushAsync(new BloodGlucosePage());
                        break;
                    case AppNoticeTarget.MedicineAlarm:
                        await Navigation.PushAsync(new MedicineAlarmListPage());
                        break;
                    case AppNoticeTarget.Calendar:
                        HomePage.LinkTarget.Add(UriLinkTarget.Calendar, ViewModel.TargetRowId);
                        await Navigation.PopAsync();
                        break;
                    case AppNoticeTarget.News:
                        HomePage.LinkTarget.Add(UriLinkTarget.News, ViewModel.TargetRowId);
                        await Navigation.PopAsync();
                        break;
                    case AppNoticeTarget.Relative:
                        HomePage.LinkTarget.Add(UriLinkTarget.Relative, ViewModel.TargetRowId);
                        await Navigation.PopAsync();
                        break;
                }
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }
        #endregion
    }
}
