/*
 * Shows the details of one health station, identified by the row id passed to the constructor.
 * Each time the page is fully shown, it fetches that station through HealthStationServices and
 * sets the result as the page's binding context. If the station has both coordinates, it also
 * builds an in-page street map with a pin and adds it to the main grid. A tap handler reads the
 * same binding context to open the device's map app in driving mode, and a flag stops repeat taps.
 * Errors go to Logs.LogOfExceptionAsync and ShowErrorMessage instead of being thrown.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HealthStationDetailPage : StandardPage
    {
        #region "屬性"

        /// <summary>
        /// 資料主鍵編號
        /// </summary>
        private string _RowId;

        /// <summary>
        /// 地圖控制項
        /// </summary>
        private Xamarin.Forms.Maps.Map _Map;

        /// <summary>
        /// 是否正在開啟地圖的旗標
        /// </summary>
        private bool _MapOpening;

        #endregion

        #region "共用函式"

        #region 建構式

        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByRowId">資料主鍵編號</param>
        public HealthStationDetailPage(string ByRowId)
        {
            InitializeComponent();

            // The id is only stored here and is first used when LoadPageData runs from OnShown.
            _RowId = ByRowId;
        }

        #endregion

        #region "OnShown"

        /// <summary>
        /// 頁面完全出現
        /// </summary>
        protected async override void OnShown()
        {
            // The base implementation runs before loading, and the load runs again every time the
            // page is fully shown.
            base.OnShown();

            await LoadData();
        }

        #endregion

        #region "LoadData"

        /// <summary>
        /// 讀取資料
        /// </summary>
        /// <returns>提供非同步作業</returns>
        public async Task LoadData()
        {
            try
            {
                // The finally block clears this flag on every exit path, including the early
                // return and the exception path.
                ShowLoadingUI = true;

                // 讀取頁面主要功能需要的資料
                if (await LoadPageData() == null)
                    return;
            }
            catch (Exception error)
            {
                Logs.LogOfExceptionAsync(error, false);
                await ShowErrorMessage(error);
                return;
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        #endregion

        #region "LoadPageData"

        /// <summary>
        /// 讀取頁面主要功能需要的資料
        /// </summary>
        /// <returns>提供非同步作業</returns>
        private async Task<HealthStationDataViewModel> LoadPageData()
        {
            // This starts as null, so a failure caught below returns null and LoadData treats it
            // the same as a missing station.
            HealthStationDataViewModel ViewModel = null;
            try
            {
                // 讀取資料
                ViewModel = await HealthStationServices.GetHealthStationData(this, _RowId);
                if (ViewModel == null)
                {
                    // This message is awaited before the pop, so the user sees it before the page
                    // closes.
                    await ShowMessage("查不到資料，請稍後重試一次");
                    await Navigation.PopAsync();
                    // Returning null here lets LoadData know it should stop.
                    return ViewModel;
                }

                // 將讀到的資料綁定到介面
                BindingContext = ViewModel;

                // 如果健康量測站的 Latitude、Longitude 有值，就讀取地圖
                if (ViewModel.Longitude != null && ViewModel.Latitude != null)
                {
                    // 讀取地圖
                    LoadMap(ViewModel);
                }
            }
            catch (Exception error)
            {
                Logs.LogOfExceptionAsync(error, false);
                await ShowErrorMessage(error);
            }
            return ViewModel;
        }

        #endregion

        #region "LoadMap"

        /// <summary>
        /// 讀取地圖
        /// </summary>
        /// <param name="ByViewModel">目標頁面 ViewModel</param>
        private void LoadMap(HealthStationDataViewModel ByViewModel)
        {
            // Value is read only after the caller has checked that both coordinates are non-null.
            // It is cast to double because Position and MapSpan take doubles.
            double Latitude = (double)ByViewModel.Latitude.Value;
            double Longitude = (double)ByViewModel.Longitude.Value;

            // 開啟地圖時的畫面範圍
            MapSpan Span = CreateMapSpan(Latitude, Longitude);

            // 建立地圖控制項
            _Map = new Xamarin.Forms.Maps.Map(Span);

            // 在地圖上顯示使用者定位點
            _Map.IsShowingUser = true;

            // 以街道圖顯示地圖
            _Map.MapType = MapType.Street;

            // 讓畫面儘可能填滿可用區域
            _Map.HorizontalOptions = LayoutOptions.Fill;
            // Fill in both directions lets the map take up the whole grid cell it is placed in.
            _Map.VerticalOptions = LayoutOptions.Fill;

            // 在地圖上顯示健康量測站的地點座標
            var StationPin = new Pin
            {
                Label = ByViewModel.Name,
                Address = ByViewModel.Address,
                Type = PinType.Place,
                Position = new Position(Latitude, Longitude)
            };
            // The pin uses the same coordinates as the span centre, so it opens in the middle of
            // the view. With the default radius of 1, the view shows about one mile around the
            // pin.
            _Map.Pins.Add(StationPin);

            // 將它加入畫面中
            Grid.SetRow(_Map, 1);
            // The map goes into row 1, column 0 of Grid_Main, which is defined in the page's XAML.
            Grid.SetColumn(_Map, 0);
            Grid_Main.Children.Add(_Map);
        }

        #endregion

        #region "CreateMapSpan"

        /// <summary>
        /// 產生開啟地圖時的畫面範圍
        /// </summary>
        /// <param name="ByLatitude">指定視角中心點的緯度</param>
        /// <param name="ByLongitude">指定視角中心點的經度</param>
        /// <param name="ByRadius">指定視角半徑</param>
        /// <returns>開啟地圖時的畫面範圍</returns>
        private MapSpan CreateMapSpan(double ByLatitude, double ByLongitude, double ByRadius = 1)
        {
            // 目標座標
            Position position = new Position(ByLatitude, ByLongitude);

            // 設定範圍大小
            Distance distance = Distance.FromMiles(ByRadius);

            // 產生開啟地圖時的畫面範圍
            return MapSpan.FromCenterAndRadius(position, distance);
        }

        #endregion

        #endregion

        #region "OnNavigationTapped"

        /// <summary>
        /// 用戶點擊導航
        /// </summary>
        /// <param name="sender">觸發事件的物件</param>
        /// <param name="e">事件的參數</param>
        private async void OnNavigationTapped(object sender, EventArgs e)
        {
            // 如果已經正在開啟地圖，就中斷此作業
            if (_MapOpening)
                return;

            // 取得健康量測站
            var Station = BindingContext as HealthStationDataViewModel;

            // 如果健康量測站的 Latitude、Longitude 有值，就開啟地圖
            if (Station != null && Station.Latitude != null && Station.Longitude != null)
            {
                // 避免重複開啟
                _MapOpening = true;
                // The flag is set before the try block so the finally block can clear it whether
                // OpenAsync succeeds or throws.
                try
                {
                    // 開啟地圖
                    double latitude = (double)Station.Latitude.Value;
                    double longitude = (double)Station.Longitude.Value;
                    var location = new Location(latitude, longitude);
                    var options = new MapLaunchOptions() { NavigationMode = NavigationMode.Driving };
                    // The name is fully qualified because Xamarin.Forms.Maps.Map is also in scope.
                    // This call launches the external map app rather than the in-page map.
                    await Xamarin.Essentials.Map.OpenAsync(location, options);
                }
                catch (Exception error)
                {
                    Logs.LogOfExceptionAsync(error, false);
                    await ShowErrorMessage(error);
                }
                finally
                {
                    // Clearing the flag here lets a later tap open the map again, even after a
                    // failure.
                    _MapOpening = false;
                }
            }
        }

        #endregion
    }
}
