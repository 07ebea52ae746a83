/*
 * Lets the user pick one of the four most recent Sunday-to-Saturday weeks and lists health station
 * records for that week. The constructor fills the picker with week-range strings. Changing the
 * selection runs LoadData, which calls LoadPageData to turn the chosen range into a week-of-year
 * number and fetch items from HealthStationServices, then binds them to the list.
 */
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HealthStationAbnormalListPage : StandardPage
    {
        /// <summary>
        /// Week ranges shown in the picker. Index 0 is the current week, and each later entry
        /// starts seven days earlier.
        /// </summary>
        private List<string> _WeekDateList;

        public HealthStationAbnormalListPage()
        {
            InitializeComponent();

            _WeekDateList = new List<string>();
            //取得成訖日期，算出周次
            int daysOfWeek = (int)DateTime.Now.DayOfWeek;
            DateTime dtNow = DateTime.Now.Date;
            // DayOfWeek counts Sunday as 0, so this steps back to Sunday. On a Wednesday it
            // subtracts 3.
            DateTime dtStar = dtNow.AddDays(-daysOfWeek);//最近週次起始日
            DateTime dtEnd = DateTime.Now.Date;

            for (int i = 0; i < 4; i++)//顯示近4周
            {
                string strWeekDate = string.Empty;
                //當週
                if (i > 0)
                {
                    dtStar = dtStar.AddDays(-7);
                }
                // Each range runs from a Sunday to the following Saturday, even when that Saturday
                // is still in the future.
                dtEnd = dtStar.AddDays(6);
                strWeekDate = dtStar.ToString("yyyy/MM/dd") + "~" + dtEnd.ToString("yyyy/MM/dd");
                _WeekDateList.Add(strWeekDate);
            }
            PickerView_WeekDays.ItemsSource = _WeekDateList;
        }

        /// <summary>
        /// 載入資料
        /// </summary>
        /// <returns></returns>
        public async Task LoadData()
        {
            ShowLoadingUI = true;
            try
            {
                var result = await LoadPageData();

                // A failed load has already shown its error inside LoadPageData, so null just ends
                // here. The finally block still clears the loading indicator.
                if (result == null) return;
                ObservableCollection<HealthStationItemResponseViewModel> list
                    = new ObservableCollection<HealthStationItemResponseViewModel>();
                foreach (var item in result)
                {
                    list.Add(item);
                }
               
                Device.BeginInvokeOnMainThread(() => { this.ListView_HelathStation.ItemsSource = list; });
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async Task<List<HealthStationItemResponseViewModel>> LoadPageData()
        {
            List<HealthStationItemResponseViewModel> List = null;
            try
            {
                // With nothing selected, SelectedIndex is -1 and the indexer throws. The catch
                // below logs the error and leaves List null.
                DateTime dtMondy = DateTime.Parse(_WeekDateList[PickerView_WeekDays.SelectedIndex].Split('~')[0]); //取得選取週次日期
                // Weeks are numbered from the week that holds January 1, with Sunday as the first
                // day of each week.
                var dateWeekNumber = CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(dtMondy, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                List = await HealthStationServices.GetHealthStations(this, "全部", HealthSteward.HealthStationServiceItem.全部, dateWeekNumber);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            return List;
        }

        private async void PickerView_WeekDays_SelectedIndexChanged(object sender, EventArgs e)
        {
            await LoadData();
        }
    }
}
