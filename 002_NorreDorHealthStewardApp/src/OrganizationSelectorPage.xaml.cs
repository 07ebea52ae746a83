/*
 * Lets the user pick a cooperating clinic or organization from a server-backed list, with a map
 * when location access is available. When the page is shown, it checks the location permission and
 * loads either the matching or the full hospital list, depending on the constructor flag, into a
 * picker. If permission is granted and a last known location exists, it also adds a map to the
 * main grid. Choosing a hospital reloads the clinic list from page 1, and load-more appends later
 * pages, with `_CurrentPage` tracking the position. Tapping a row highlights it, stores it as
 * SelectedItem and pins it on the map. DoWork raises Completed before popping the modal page, so
 * handlers can read SelectedItem before the page closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Maps;
using Xamarin.Essentials;
using Map = Xamarin.Forms.Maps.Map;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;


using DralaTix.Net;

using NorreDor.HealthSteward.ViewModels;

using HealthSteward = NorreDor.HealthSteward;

using NorreDor.HealthStewardApp.Control;
using System.Net.NetworkInformation;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 選擇機構 Page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrganizationSelectorPage : StandardButtonPage
    {
        #region 內部類別...
        /// <summary>
        /// ListView 子項目類別。
        /// </summary>
        private class ListViewItem : CooperationOrganizationViewModel
        {
            #region 私用欄位...
            /// <summary>
            /// 是否被選取。
            /// </summary>
            private bool _Selected;
            #endregion

            #region 公用屬性...
            /// <summary>
            /// 回傳原始的機構診所資料。
            /// </summary>
            public CooperationOrganizationViewModel ViewModel { get; }

            /// <summary>
            /// 是否被選取。
            /// </summary>
            public bool Selected
            {
                get { return _Selected; }
                // Raising change notifications for BackColor and ForeColor is required because
                // both are computed from Selected and have no setters of their own; without them,
                // bound row colors would not refresh when the selection moves.
                set
                {
                    this._Selected = value;
                    this.OnPropertyChanged(nameof(Selected));
                    this.OnPropertyChanged(nameof(BackColor));
                    this.OnPropertyChanged(nameof(ForeColor));
                }
            }

            /// <summary>
            /// 背景色。
            /// </summary>
            public Color BackColor
            {
                get
                {
                    // Selected rows get the custom RGBA background and unselected rows get white,
                    // so the tapped row stands out in the list.
                    if (Selected)
                        return Color.FromRgba(51, 153, 255, 255);

                    return Color.White;
                }
            }

            /// <summary>
            /// 前景色。
            /// </summary>
            public Color ForeColor
            {
                get
                {
                    if (Selected)
                        return Color.Blue;

                    return Color.Black;
                }
            }
            #endregion

            #region 建構函式...
            /// <summary>
            /// 初始化新執行個體。
            /// </summary>
            /// <param name="ByViewModel">機構診所資料。</param>
            public ListViewItem(CooperationOrganizationViewModel ByViewModel)
            {
                // The item is itself a CooperationOrganizationViewModel, so the tap handlers read
                // Latitude, Longitude and Name directly from it, while ViewModel keeps a reference
                // to the source object.
                this.CopyFromObject(ByViewModel);

                this.ViewModel = ByViewModel;
            }
            #endregion
        }
        #endregion

        #region 私用欄位...
        /// <summary>
        /// 選取的醫療院所。
        /// </summary>
        CooperationOrganizationViewModel _SelectedViewModel = null;

        /// <summary>
        /// 目前分頁(#)。
        /// </summary>
        int _CurrentPage;

        /// <summary>
        /// 地圖元件。
        /// </summary>
        Map _Map = null;

        /// <summary>
        /// 目前位置。
        /// </summary>
        Location _CurrentLocation = null;

        /// <summary>
        /// 機構診所清單。
        /// </summary>
        ObservableCollection<ListViewItem> _ListItemsSource = null;

        /// <summary>
        /// 醫療院所清單。
        /// </summary>
        Dictionary<string, OrganizationHospitalViewModel> _HospitalList = null;

        /// <summary>
        /// 位置存取權限。
        /// </summary>
        PermissionStatus _LocationPermission;

        /// <summary>
        /// 是否是取得符合的機構清單。
        /// </summary>
        bool _GetMatchList = false;
        #endregion

        #region 私用屬性...
        /// <summary>
        /// 是否允許位置存取。
        /// </summary>
        private bool Granted
        {
            get
            {
                // The status is only checked in OnShown and never requested here, so it reflects
                // the permission as it was when the page was shown.
                return this._LocationPermission == PermissionStatus.Granted;
            }
        }
        #endregion

        #region 完成事件...
        /// <summary>
        /// 完成事件。
        /// </summary>
        public event EventHandler Completed;
        #endregion

        #region 公用屬性...
        /// <summary>
        /// 回傳所選取的項目。
        /// </summary>
        public CooperationOrganizationViewModel SelectedItem
        {
            // Returns the ListViewItem wrapper stored by the tap handlers, not its ViewModel
            // property, and stays null until a row is tapped.
            get { return this._SelectedViewModel; }
        }
        #endregion

        #region 建構函式...
        /// <summary>
        /// 初始化新執行個體。
        /// </summary>
        public OrganizationSelectorPage(bool ByGetMatchList = false)
        {
            InitializeComponent();

            // The collection is bound once here, and later code only clears and adds to this same
            // instance, so the ListView updates through collection change notifications instead of
            // rebinding.
            this._ListItemsSource = new ObservableCollection<ListViewItem>();
            this.ListView_Organization.ItemsSource = this._ListItemsSource;

            this._GetMatchList = ByGetMatchList;
        }
        #endregion

        #region 事件處理函式...
        /// <summary>
        /// 當視窗顯示時執行。
        /// </summary>
        protected async override void OnShown()
        {
            // The finally block hides the loading indicator again on every exit path, including
            // the early return after a failed request and any exception.
            await this.SetLoadingVisibleAsync(true);

            try
            {
                // 取得位置存取權限。
                this._LocationPermission = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.LocationWhenInUse);

                DataResponse<List<OrganizationHospitalViewModel>> DataResponseOfHospitalList = null;

                // The constructor flag picks the data source: the matching hospital list when
                // true, the full hospital list otherwise.
                if (this._GetMatchList)
                {
                    DataResponseOfHospitalList = await Services.OrganizationServices.GetMatchHospitalList();
                }
                else
                {
                    DataResponseOfHospitalList = await Services.OrganizationServices.GetHospitalList();
                }
                
                // On a null response or a non-OK status, the user sees a message and the method
                // returns, so the picker stays unpopulated and no map is created.
                if (DataResponseOfHospitalList == null || DataResponseOfHospitalList.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    await this.ShowMessage("無法取得機構資料");
                    return;
                }

                List<OrganizationHospitalViewModel> OrganizationList = DataResponseOfHospitalList.Data;
                // The dictionary is keyed by hospital Code, and the loop below overwrites earlier
                // entries, so a duplicate code keeps the last item received.
                this._HospitalList = new Dictionary<string, OrganizationHospitalViewModel>();

                // The map is created only when permission is granted and a last known location
                // exists; otherwise `_Map` stays null, and MoveToRegion then does nothing.
                if (this.Granted)
                {
                    this._CurrentLocation = await LocationManager.GetLastKnownLocationAsync();

                    if (this._CurrentLocation != null)
                    {
                        // The initial view is centered on the device location with a 1-mile
                        // radius.
                        var Region = this.CreateMapSpan(this._CurrentLocation.Latitude, this._CurrentLocation.Longitude, 1);
                        this._Map = new Map(Region);
                        this._Map.IsShowingUser = true;
                        this._Map.MapType = MapType.Street;
                        this._Map.HorizontalOptions = LayoutOptions.Fill;
                        this._Map.VerticalOptions = LayoutOptions.Fill;

                        // The map goes into row 1, column 0 of Grid_Main, so that row must exist
                        // in the XAML layout.
                        Grid.SetRow(this._Map, 1);
                        Grid.SetColumn(this._Map, 0);
                        this.Grid_Main.Children.Add(this._Map);

                        // Passing a null label places an unlabeled pin at the user's own position.
                        this.MoveToRegion(this._CurrentLocation.Latitude, this._CurrentLocation.Longitude, null);
                    }
                }

                // 設定醫療院所清單。
                var HospitalList = new List<Tuple<string, string>>();
                // Index 0 is a placeholder with an empty code; selecting it clears the clinic list
                // without fetching, because OnSelectedIndexChanged and OnListViewLoadMore both
                // skip empty codes.
                HospitalList.Add(Tuple.Create(string.Empty, string.Empty));
                foreach (var item in OrganizationList)
                {
                    this._HospitalList[item.Code] = item;
                    HospitalList.Add(Tuple.Create(item.Code, item.Name));
                }
                this.Picker_Hospital.ItemsSource = HospitalList;
                // The selected index is set before the handler is attached, so selecting the
                // placeholder here does not trigger a clinic fetch.
                this.Picker_Hospital.SelectedIndex = 0;
                this.Picker_Hospital.SelectedIndexChanged += this.OnSelectedIndexChanged;

                this._CurrentPage = 1;
                DataResponse<List<CooperationOrganizationViewModel>> ClinicData = null;
                // Initial clinics are fetched only in match mode, with an empty hospital code and
                // page 1; in full mode ClinicData stays null and the list starts empty until a
                // hospital is picked.
                if (this._GetMatchList)
                {
                    ClinicData = await Services.OrganizationServices.GetMatchClinicList(string.Empty, this._CurrentPage);
                }

                if (ClinicData != null && ClinicData.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    foreach (var item in ClinicData.Data)
                    {
                        ListViewItem NewItem = new ListViewItem(item);
                        this._ListItemsSource.Add(NewItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and then shown to the user, and the finally block still
                // hides the loading indicator.
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                await this.SetLoadingVisibleAsync(false);
            }
        }

        /// <summary>
        /// 後退按鈕按下事件。
        /// </summary>
        /// <returns>true or false</returns>
        protected override bool OnBackButtonPressed()
        {
            // The pop is queued on the main thread, and returning true suppresses the default back
            // navigation; Completed is not raised on this path, so no selection is reported.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await this.Navigation.PopModalAsync();
            });

            return true;
        }

        /// <summary>
        /// 取得地圖視野。
        /// </summary>
        /// <param name="ByLatitude">緯度。</param>
        /// <param name="ByLongitude">經度。</param>
        /// <param name="ByRadius">半徑(視野範圍,單位:哩)。</param>
        /// <returns>地圖視野。</returns>
        private MapSpan CreateMapSpan(double ByLatitude, double ByLongitude, double ByRadius = 1)
        {
            // ByRadius is in miles, so the default of 1 gives a span covering about one mile
            // around the center.
            Position NewPosition = new Position(ByLatitude, ByLongitude);
            Distance NewDistance = Distance.FromMiles(ByRadius);

            return MapSpan.FromCenterAndRadius(NewPosition, NewDistance);
        }

        /// <summary>
        /// 移動至指定座標所在位置。
        /// </summary>
        /// <param name="ByLatitude">緯度。</param>
        /// <param name="ByLongitude">經度。</param>
        /// <param name="ByLabel">標題。</param>
        private void MoveToRegion(double ByLatitude, double ByLongitude, string ByLabel)
        {
            // MoveToRegion does nothing without location permission or when no map was created in
            // OnShown.
            if (!this.Granted || this._Map == null)
                return;

            var Region = this.CreateMapSpan(ByLatitude, ByLongitude, 1);
            this._Map.MoveToRegion(Region);

            Pin NewPin = new Pin();
            NewPin.Position = new Position(ByLatitude, ByLongitude);
            NewPin.Label = string.Empty;
            if (!string.IsNullOrEmpty(ByLabel))
                NewPin.Label = ByLabel;

            // Clearing before adding leaves exactly one pin on the map, replacing the
            // user-location pin or any previously tapped clinic.
            this._Map.Pins.Clear();
            this._Map.Pins.Add(NewPin);
        }

        /// <summary>
        /// 選取項目改變事件。
        /// </summary>
        /// <param name="sender">Object。</param>
        /// <param name="e">EventArgs。</param>
        async void OnSelectedIndexChanged(Object sender, EventArgs e)
        {
            await this.SetLoadingVisibleAsync(true);

            try
            {
                // 清除項目。
                this._ListItemsSource.Clear();

                // 取得目前所選的醫療院所。
                Tuple<string, string> Tuple = this.Picker_Hospital.SelectedItem as Tuple<string, string>;

                // 如果有指定醫療院所，則取得診所/機構。
                if (!string.IsNullOrEmpty(Tuple.Item1))
                {
                    // A new hospital restarts paging at 1, so load-more continues from this
                    // hospital's first page.
                    this._CurrentPage = 1;
                    DataResponse<List<CooperationOrganizationViewModel>> DataResponse = null;
                    if (this._GetMatchList)
                    {
                        DataResponse = await Services.OrganizationServices.GetMatchClinicList(Tuple.Item1, this._CurrentPage);
                    }
                    else
                    {
                        DataResponse = await Services.OrganizationServices.GetClinicList(Tuple.Item1, this._CurrentPage);
                    }

                    if (DataResponse.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        await this.ShowMessage("無法取得機構資料");
                        return;
                    }

                    // 取出/移除所有項目。
                    var Items = from c in DataResponse.Data
                                where c.Code == Tuple.Item1
                                select c;

                    if (Items.Any())
                    {
                        var NewItem = new ListViewItem(Items.First());
                        this._ListItemsSource.Add(NewItem);
                    }

                    var RestItems = from c in DataResponse.Data
                                    where c.Code != Tuple.Item1
                                    select c;
                    foreach (var item in RestItems)
                    {
                        var NewItem = new ListViewItem(item);
                        this._ListItemsSource.Add(NewItem);
                    }
                }
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                await this.SetLoadingVisibleAsync(false);
            }
        }

        /// <summary>
        /// 項目被選取時執行。
        /// </summary>
        /// <param name="sender">Object。</param>
        /// <param name="e">ItemTappedEventArgs</param>
        private void OnListViewItemTapped(object sender, ItemTappedEventArgs e)
        {
            var item = e.Item as ListViewItem;
            // The stored selection is the ListViewItem wrapper that SelectedItem later returns.
            this._SelectedViewModel = item;

            // Each row's Selected is recomputed from Equals against the tapped item, which clears
            // the highlight on the previously selected row.
            foreach (var i in this._ListItemsSource)
            {
                i.Selected = i.Equals(item);
            }

            // The map moves only for strictly positive coordinates with permission. For example,
            // (25.0, 121.5) moves and drops a pin labeled with the Name, while a zero or negative
            // latitude or longitude leaves the map unchanged.
            if (item.Latitude > 0 && item.Longitude > 0 && this.Granted)
            {
                this.MoveToRegion(item.Latitude, item.Longitude, item.Name);
            }
        }
        #endregion

        #region 方法...
        /// <summary>
        /// 完成。
        /// </summary>
        /// <returns></returns>
        protected override async Task DoWork()
        {
            // Completed is raised before the pop, so subscribers can read SelectedItem while the
            // page is still on the stack; it may be null if nothing was tapped.
            this.Completed?.Invoke(this, EventArgs.Empty);

            await this.Navigation.PopModalAsync();
        }

        /// <summary>
        /// 載入更多。
        /// </summary>
        /// <param name="sender">Object。</param>
        /// <param name="e">EventArgs。</param>
        async void OnListViewLoadMore(object sender, EventArgs e)
        {
            await this.SetLoadingVisibleAsync(true);
            // The page number is saved so the catch block can restore it if the request throws
            // after the increment.
            int PreviousPage = this._CurrentPage;

            try
            {
                // 取得目前所選的醫療院所。
                Tuple<string, string> Tuple = this.Picker_Hospital.SelectedItem as Tuple<string, string>;

                // Nothing is loaded while the placeholder entry (empty code) is selected.
                if (Tuple != null && !string.IsNullOrEmpty(Tuple.Item1))
                {
                    // The page is advanced before the request and rolled back on a non-OK status
                    // or an empty page, so the next load-more asks for the same page again. For
                    // example, if page 2 comes back empty, `_CurrentPage` returns to 1 and the
                    // next attempt requests page 2 again.
                    this._CurrentPage++;
                    DataResponse<List<CooperationOrganizationViewModel>> DataResponse = null;
                    if (this._GetMatchList)
                    {
                        DataResponse = await Services.OrganizationServices.GetMatchClinicList(Tuple.Item1, this._CurrentPage);
                    }
                    else
                    {
                        DataResponse = await Services.OrganizationServices.GetClinicList(Tuple.Item1, this._CurrentPage);
                    }

                    if (DataResponse.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        this._CurrentPage--;
                        await this.ShowMessage("無法取得機構資料");
                        return;
                    }

                    var Data = DataResponse.Data;
                    // An empty or null page marks the end of the data: nothing is appended and the
                    // counter is reverted, without showing a message.
                    if (Data == null || Data.Count == 0)
                    {
                        this._CurrentPage--;
                        return;
                    }

                    foreach (var item in DataResponse.Data)
                    {
                        var Item = new ListViewItem(item);
                        this._ListItemsSource.Add(Item);
                    }
                }
            }
            catch (Exception ex)
            {
                this._CurrentPage = PreviousPage;
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                await this.SetLoadingVisibleAsync(false);
            }
        }

        /// <summary>
        /// 取得新的項目。
        /// </summary>
        /// <param name="ByMatchOrgList">項目。</param>
        /// <returns>清單項目集合。</returns>
        private ObservableCollection<ListViewItem> GetListViewItems(List<OrganizationHospitalViewModel> ByMatchOrgList)
        {
            var Items = new ObservableCollection<ListViewItem>();

            foreach (var item in ByMatchOrgList)
            {
            }

            return Items;
        }

        /// <summary>
        /// 項目被點擊事件。
        /// </summary>
        /// <param name="sender">Object。</param>
        /// <param name="e">EventArgs。</param>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // This handler selects the same way as OnListViewItemTapped, but it takes the row from
            // the tapped ContentView's BindingContext instead of the event args.
            var item = (sender as ContentView).BindingContext as ListViewItem;
            this._SelectedViewModel = item;

            foreach (var i in this._ListItemsSource)
            {
                i.Selected = i.Equals(item);
            }

            // As in OnListViewItemTapped, only strictly positive coordinates with location
            // permission move the map and replace its pin.
            if (item.Latitude > 0 && item.Longitude > 0 && this.Granted)
            {
                this.MoveToRegion(item.Latitude, item.Longitude, item.Name);
            }
        }
        #endregion
    }
}
