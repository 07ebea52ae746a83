/*
 * Drives a calendar tab that marks the days of one month which have events and lists the events of
 * the selected day. The month range in _CurrentDateBegin and _CurrentDateEnd is shared state: it
 * is set at start-up, on month navigation and in LinkTarget, and LoadData reads it to fetch the
 * dated markers. RefreshEvents fills the day list from CalendarServices and links each row back to
 * this tab. Every service call passes through HomePage.CheckAuthorization, and any exception is
 * logged and shown through HomePage.ShowErrorMessage. Saves go back to the server and then reload
 * the markers, the day list, or both.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarTabContentView : TabContentView
    {
        /// <summary>
        /// First day of the month whose markers are loaded; always built with day 1.
        /// </summary>
        DateTime _CurrentDateBegin;
        /// <summary>
        /// Last day of that month, inclusive, found as begin plus one month minus one day, so
        /// February gives day 28 or 29.
        /// </summary>
        DateTime _CurrentDateEnd;
        /// <summary>
        /// Built once in Initialize and reused each time DoAdd shows the add menu.
        /// </summary>
        CalendarEventAddView _CalendarEventAddView;

        /// <summary>
        /// Initialize is async void, so the constructor returns before the first day's events
        /// arrive.
        /// </summary>
        public CalendarTabContentView(HomePage ByPage) : base(ByPage)
        {
            InitializeComponent();
            Initialize();
        }

        #region Private

        /// <summary>
        /// Sets the selection and the month range before the first load, because LoadData and the
        /// range checks read these fields. Only the day list is loaded here; the month markers are
        /// loaded by RefreshData.
        /// </summary>
        private async void Initialize()
        {
            var mCurrentDate = DateTime.Now.Date;

            DateSelectorView_Calendar.SelectedDate = mCurrentDate;

            // 先設定好數據時間範圍
            _CurrentDateBegin = new DateTime(mCurrentDate.Year, mCurrentDate.Month, 1);
            // mCurrentDate has no time part, so the range checks compare whole days.
            _CurrentDateEnd = _CurrentDateBegin.AddMonths(1).AddDays(-1);

            // 將資料新增頁面設定好
            _CalendarEventAddView = new CalendarEventAddView(this);

            // 最後再刷新行程
            await RefreshEvents(mCurrentDate);
        }

        /// <summary>
        /// 讀取資料
        /// </summary>
        /// <returns></returns>
        private async Task LoadData()
        {
            // The loading overlay is switched off again in the finally block, whether the load
            // succeeds or fails.
            this.HomePage.ShowLoadingUI = true;

            try
            {
                // A null result, from an exception or a failed authorization check, still clears
                // the old markers and adds none.
                var mDateList = await LoadPageData(_CurrentDateBegin, _CurrentDateEnd);
                // Clearing first stops the previous month's markers from staying on the calendar.
                DateSelectorView_Calendar.ClearEvents();

                if (mDateList != null && mDateList.Count > 0)
                    DateSelectorView_Calendar.AddEvents(mDateList);
            }
            catch (Exception e)
            {
                Logs.LogOfExceptionAsync(e);
                await base.HomePage.ShowErrorMessage(e);
            }
            finally
            {
                this.HomePage.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// 讀取資料
        /// </summary>
        /// <param name="ByDateBegin"></param>
        /// <param name="ByDateEnd"></param>
        /// <returns></returns>
        private async Task<List<DateTime>> LoadPageData(DateTime ByDateBegin, DateTime ByDateEnd)
        {
            // Callers read a null return as "no data"; they do not read it as an error.
            HomePage.ShowLoadingUI = true;
            List<DateTime> mResponseData = null;

            try
            {
                var mResponse = await CalendarServices.GetRedDotDateList(ByDateBegin, ByDateEnd);

                // When authorization fails, null is returned and the response data is ignored.
                if (!await this.HomePage.CheckAuthorization(mResponse)) { return mResponseData; }

                mResponseData = mResponse.Data;
            }
            catch (Exception e)
            {
                Logs.LogOfExceptionAsync(e);
                await base.HomePage.ShowErrorMessage(e);
            }
            finally
            {
                this.HomePage.ShowLoadingUI = false;
            }

            return mResponseData;
        }

        /// <summary>
        /// 讀取資料
        /// </summary>
        /// <param name="ByDate"></param>
        /// <returns></returns>
        private async Task<List<CalendarEventViewModel>> LoadEventData(DateTime ByDate)
        {
            // Works like LoadPageData, but fetches the event list of a single day.
            HomePage.ShowLoadingUI = true;
            List<CalendarEventViewModel> mResponseData = null;

            try
            {
                var mResponse = await CalendarServices.GetEventList(ByDate);

                if (!await this.HomePage.CheckAuthorization(mResponse)) { return mResponseData; }

                mResponseData = mResponse.Data;
            }
            catch (Exception e)
            {
                Logs.LogOfExceptionAsync(e);
                await base.HomePage.ShowErrorMessage(e);
            }
            finally
            {
                this.HomePage.ShowLoadingUI = false;
            }

            return mResponseData;
        }

        #endregion

        #region Override

        /// <summary>
        /// Shows the add button for this tab and reloads the markers for the current month range.
        /// </summary>
        public async override Task RefreshData()
        {
            this.HomePage.ShowAddButton = true;
            await LoadData();
        }

        #endregion

        #region Public

        /// <summary>
        /// 設定計畫陳列的日期並重新讀取
        /// </summary>
        /// <param name="ByDate"></param>
        public async Task RefreshEventData(DateTime ByDate)
        {
            // Public entry to RefreshEvents, used after saving so the selected day's list shows
            // the change.
            await RefreshEvents(ByDate);
        }

        #endregion

        #region Event

        /// <summary>
        /// 更新月份範圍事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DateSelector_NavigationDateValidating(object sender, EventArgs e)
        {
            // 新的月份範圍設定好
            _CurrentDateBegin = new DateTime(DateSelectorView_Calendar.Year, DateSelectorView_Calendar.Month, 1);
            // The range follows the month the calendar now shows, not the selected date.
            _CurrentDateEnd = _CurrentDateBegin.AddMonths(1).AddDays(-1);

            // 日期有位於新的範圍，才需要更新計畫
            if (DateSelectorView_Calendar.SelectedDate >= _CurrentDateBegin && DateSelectorView_Calendar.SelectedDate <= _CurrentDateEnd)
                await RefreshEvents(DateSelectorView_Calendar.SelectedDate);
            else
            {
                // 清除掉之前的數據
                ListView_Events.ItemsSource = null;
            }

            // 更新月曆小紅點
            await LoadData();
        }

        /// <summary>
        /// 切換日期事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DateSelector_SelectedDateChanged(object sender, EventArgs e)
        {
            // Each change of the selected date reloads the list from the server.
            await RefreshEvents(DateSelectorView_Calendar.SelectedDate);
        }

        /// <summary>
        /// 重新讀取指定日期的行程並顯示
        /// </summary>
        private async Task RefreshEvents(DateTime ByDate)
        {
            // Errors from the load are caught here, so the async void event handlers that call
            // this method do not throw.
            try
            {
                // 先清除之前上一個時間段的數據
                ListView_Events.ItemsSource = null;

                // The list is emptied before the await, so a failed or empty load leaves it blank
                // and does not show stale rows.
                var mViewModels = await LoadEventData(ByDate);

                if (mViewModels != null && mViewModels.Count > 0)
                {
                    // Gives each row view model a reference to this tab before binding.
                    foreach (var mViewModel in mViewModels)
                        mViewModel.CalendarTabContentView = this;

                    ListView_Events.ItemsSource = mViewModels;
                }
            }
            catch (Exception e)
            {
                Logs.LogOfExceptionAsync(e);
                await base.HomePage.ShowErrorMessage(e);
            }
        }

        #endregion

        #region UI

        /// <summary>
        /// 新增資料
        /// </summary>
        /// <param name="ByCategory"></param>
        public void AddEvent(CalendarEventCategory ByCategory)
        {
            // Hides the add menu opened by DoAdd before navigating to the editor.
            this.HomePage.ShowAlertView = false;

            CalendarEventViewModel mViewModel = new CalendarEventViewModel();
            mViewModel.Category = ByCategory;
            // A new event starts with its reminder at the event time and its date on the selected
            // calendar day.
            mViewModel.ReminderTime = CalendarReminderTime.AtEventTime;
            mViewModel.EventDate = DateSelectorView_Calendar.SelectedDate;
            PushContentPage(mViewModel);
        }

        /// <summary>
        /// 跳轉至行程內容設定頁面
        /// </summary>
        public async void PushContentPage(CalendarEventViewModel ByViewModel)
        {
            HomePage.ShowLoadingUI = true;
            // The overlay stays on only while the page push is awaited.
            await this.Navigation.PushAsync(new CalendarEventContentPage(this, ByViewModel));
            HomePage.ShowLoadingUI = false;
        }

        /// <summary>
        /// 跳轉至訪視時程設定
        /// </summary>
        public async void PushVisitPage(MemberReponseViewModel ByViewModel)
        {
            HomePage.ShowLoadingUI = true;
            await this.Navigation.PushAsync(new VisitSchedulePage(ByViewModel));
            HomePage.ShowLoadingUI = false;
        }

        #endregion

        #region DoAction

        /// <summary>
        /// 顯示新增選單
        /// </summary>
        public override void DoAdd()
        {
            // The view must be assigned before ShowAlertView is set, so the host shows this tab's
            // add menu.
            this.HomePage.AlertView = _CalendarEventAddView;
            this.HomePage.ShowAlertView = true;
        }

        /// <summary>
        /// 存檔
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public async Task SaveData(CalendarEventViewModel ByViewModel)
        {
            HomePage.ShowLoadingUI = true;

            try
            {
                // Sends the edited event; when authorization fails, nothing is refreshed.
                var mResponse = await CalendarServices.SaveData(ByViewModel);

                if (!await this.HomePage.CheckAuthorization(mResponse)) { return; }

                // A saved event can add or move a marker, so the month markers are reloaded before
                // the day list.
                await RefreshData();
                await RefreshEventData(DateSelectorView_Calendar.SelectedDate);
            }
            catch (Exception e)
            {
                Logs.LogOfExceptionAsync(e);
                await base.HomePage.ShowErrorMessage(e);
            }
            finally
            {
                HomePage.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// Saves only an event's status, so the markers are left alone and only the selected day's
        /// list is reloaded.
        /// </summary>
        public async Task SaveEventStatus(CalendarEventViewModel ByViewModel)
        {
            HomePage.ShowLoadingUI = true;

            try
            {
                var mResponse = await CalendarServices.SaveDataStatus(ByViewModel);

                if (!await this.HomePage.CheckAuthorization(mResponse)) { return; }

                await RefreshEventData(DateSelectorView_Calendar.SelectedDate);
            }
            catch (Exception e)
            {
                Logs.LogOfExceptionAsync(e);
                await base.HomePage.ShowErrorMessage(e);
            }
            finally
            {
                HomePage.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// 指定到特定資料時
        /// </summary>
        /// <param name="ByRowId"></param>
        public async void LinkTarget(string ByRowId)
        {
            try
            {
                var mResponse = await CalendarServices.GetEvent(ByRowId);
                // A non-OK status or empty data returns quietly, without an error message.
                if (mResponse.StatusCode != HttpStatusCode.OK) { return; }

                var mViewModel = mResponse.Data;
                if (mViewModel == null) { return; }

                // Moves the calendar selection to the linked event's date before the range check.
                DateSelectorView_Calendar.SelectedDate = mViewModel.EventDate;

                // 設定好數據時間範圍
                if (DateSelectorView_Calendar.SelectedDate >= _CurrentDateBegin && DateSelectorView_Calendar.SelectedDate <= _CurrentDateEnd)
                {
                    // The event falls in the loaded month, so only that day's list needs
                    // reloading.
                    await RefreshEvents(DateSelectorView_Calendar.SelectedDate);
                }
                else
                {
                    // The event is in another month, so the range moves to that month, and the
                    // LoadData call below marks it.
                    _CurrentDateBegin = new DateTime(DateSelectorView_Calendar.SelectedDate.Year, DateSelectorView_Calendar.SelectedDate.Month, 1);
                    _CurrentDateEnd = _CurrentDateBegin.AddMonths(1).AddDays(-1);
                }

                // 更新月曆小紅點
                await LoadData();
            }
            catch (Exception e)
            {
                Logs.LogOfExceptionAsync(e);
                await base.HomePage.ShowErrorMessage(e);
            }
        }

        #endregion
    }
}
