/*
 * Refreshes air-quality readings for the device's position. It checks GPS, reads the last known
 * location and the name returned by GetCountry, and sets the date and time labels. It then
 * requests data from WeatherAirServices and fills the status label, seven item views and an SVG
 * index image. The owning WeatherAirPage drives the loading indicator and the messages.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Net;
using System.Threading.Tasks;
using DralaTix;
using DralaTix.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AirQunatityView : ContentView
    {
        /// <summary>
        /// Set only by the page constructor. Refresh uses it after the GPS check, so a view that is
        /// refreshed must be created with that constructor.
        /// </summary>
        WeatherAirPage _Page;

        public AirQunatityView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the XAML components exist before the page is stored.
        /// </summary>
        public AirQunatityView(WeatherAirPage ByPage) : this()
        {
            this._Page = ByPage;
        }

        public async Task Refresh()
        {
            // 檢查GPS
            if (!await LocationManager.CheckGpsEnabledAsync()) return;

            // Switched on before the try block so the finally block switches it off on every exit,
            // including the early returns for a missing location or a failed response.
            _Page.ShowLoadingUI = true;
            try
            {
                DateTime NowDateTime = DateTime.Now;
                // 取得現在位置
                Location NowLocation = await LocationManager.GetLastKnownLocationAsync();
                // Without a location there is nothing to query, and the labels keep their previous
                // values.
                if (NowLocation == null) return;

                // 取得所在城市
                string CityName = await LocationManager.GetCountry();
                Label_CurrentCity.Text = CityName;

                // 取得現在時間
                Label_NowDate.Text = DralaTix.DateTimes.Format(NowDateTime, DateTimeFormatType.TW_MMddYYYYHHmm);
                Label_NowTime.Text = DralaTix.DateTimes.Format(NowDateTime, DateTimeFormatType.TW_MMddYYYYHHmmss);

                Logs.LogOfTraceAsync("AirQunatityView", "Refresh", "startApi");

                // 取得空品資料                
                DataResponse<AirQuantityResponseViewModel> Result = await WeatherAirServices.GetAirQuantity(CityName, NowDateTime, NowLocation);

                Logs.LogOfTraceAsync("AirQunatityView", "Refresh", "EndApi");

                // A non-OK status and an OK status with no data are both treated as missing data
                // and show the same notice, not an error.
                if (Result.StatusCode != HttpStatusCode.OK || Result.Data == null)
                {
                    Logs.LogOfTraceAsync("AirQunatityView", "Refresh", "ErrorRecord", Result.StatusCode.ToString() + "--" + (Result.Data == null).ToString());

                    await _Page.ShowMessage("找不到您目前所在地的空氣品質資料");

                    return;
                }
                // 設置畫面
                AirQuantityResponseViewModel Data = Result.Data;
                Label_Status.Text = Data.Status;
                AirQuantityItemView_AQI.Value = Data.Value;
                AirQuantityItemView_O3.Value = Data.O3;
                AirQuantityItemView_PM25.Value = Data.PM25;
                AirQuantityItemView_PM10.Value = Data.PM10;
                AirQuantityItemView_CO.Value = Data.CO;
                AirQuantityItemView_SO2.Value = Data.So2;
                AirQuantityItemView_NO2.Value = Data.NO2;

                // 指標圖片
                FFImageLoading.Svg.Forms.SvgImageSource ResourceData = null;
                // The image is chosen from the AQI value alone.
                ResourceData = WeatherAirServices.GetAqiImage(Data.Value);
                SvgImage_Current.Source = ResourceData;
            }
            catch (Exception e)
            {
                // Exceptions are logged and shown on the page rather than rethrown, so a caller
                // awaiting Refresh never sees them.
                Logs.LogOfExceptionAsync(e, false);
                await _Page.ShowErrorMessage(e);
            }
            finally
            {
                _Page.ShowLoadingUI = false;
            }
        }
    }
}
