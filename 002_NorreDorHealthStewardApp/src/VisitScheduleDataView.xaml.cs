/*
 * Shows a member's visit schedules and visits, and lets the user add or cancel a schedule. Setting
 * MemberReponseViewModel rebuilds both bound collections and starts LoadData. LoadData fetches
 * schedules, marks their dates on the date selector, then fetches visits. The save, cancel and
 * date-selection handlers change the shared _VisitRequestViewModel or call the service, then
 * reload through LoadData. ParentPage must be set before the member is assigned, because loading
 * reads it.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitScheduleDataView : MemberDetailView
    {  
        
        /// <summary>
        /// Source for ScheduleData, filtered by the selected date. Initialize replaces the instance
        /// each time the member changes.
        /// </summary>
        public ObservableCollection<VisitScheduleListViewModel> _VisitScheduleListViewModeles;

        /// <summary>
        /// Source for VisitData. It holds only visits whose status is not Cancel.
        /// </summary>
        public ObservableCollection<VisitListViewModel> _VisitListViewModeles;

        /// <summary>
        /// The change callback runs Initialize on every new value, so assigning a member resets the
        /// lists and the request and starts a reload.
        /// </summary>
        public static readonly BindableProperty MemberReponseViewModelProperty
            = BindableProperty.Create("MemberReponseViewModel", typeof(MemberReponseViewModel), typeof(VisitScheduleDataView), default(MemberReponseViewModel), BindingMode.OneWay, null
                , (obj, oldValue, newValue) =>
                {
                    var sender = (VisitScheduleDataView)obj;
                    sender.Initialize();
                });
        public MemberReponseViewModel MemberReponseViewModel
        {
            get { return GetValue(MemberReponseViewModelProperty) as MemberReponseViewModel; }
            set { SetValue(MemberReponseViewModelProperty, value); }
        }
        /// <summary>
        /// Shared request state for LoadData, ScheduleSave_Clicked and date selection. A
        /// ScheduleDateTime set here stays until Initialize replaces the object.
        /// </summary>
        public VisitRequestViewModel _VisitRequestViewModel;

        /// <summary>
        /// Dates of all returned schedules, including ones the current filter hides. The same date
        /// can appear more than once.
        /// </summary>
        private List<DateTime> _RedDatetimes;

        /// <summary>
        /// Raised by each LoadData call so that older calls in flight can tell they are stale.
        /// </summary>
        private int _LoadVersion;


        public VisitSchedulePage ParentPage { get; set; }

        public VisitScheduleDataView()
        {
            InitializeComponent();
            
        }
         

        public void Initialize()
        {
            _VisitScheduleListViewModeles = new ObservableCollection<VisitScheduleListViewModel>();

            _VisitListViewModeles = new ObservableCollection<VisitListViewModel>();

            _VisitRequestViewModel = new VisitRequestViewModel();

            VisitData.ItemsSource = _VisitListViewModeles;

            ScheduleData.ItemsSource = _VisitScheduleListViewModeles;

            // Posting to the main thread lets Initialize return before the first load starts.
            Device.BeginInvokeOnMainThread(async () =>
            {

                await LoadData();
            });
            
        }

        private async Task LoadData()
        {
            // If call A gets version 1 and call B then gets version 2, A's responses fail the
            // check and return early. A's finally also leaves the loading UI on while B is still
            // running.
            var loadVersion = ++_LoadVersion;
            ParentPage.ShowLoadingUI = true;
            try
            {
                // Both lists are cleared before the requests. The view stays empty until results
                // arrive, or for good if a request fails.
                _VisitListViewModeles.Clear();
                _VisitScheduleListViewModeles.Clear();
                // Dereferences MemberReponseViewModel, so a load needs a member to be set.
                _VisitRequestViewModel.MemberRowId = MemberReponseViewModel.RowId;
                _RedDatetimes = new List<DateTime>();
                //load VisitSchedule
                var Response = await VisitServices.GetVisitScheduleListData(_VisitRequestViewModel);
                // Returns when authorization fails or a newer load has started. In either case
                // this call adds nothing.
                if (await ParentPage.CheckAuthorization(Response, true) == false || loadVersion != _LoadVersion)
                {
                    return;
                }

                if (Response.Data is List<VisitScheduleListViewModel> ResultData)
                {
                    if (ResultData != null && ResultData.Count > 0)
                    {
                        foreach (var item in ResultData)
                        {
                            // With a selected date, only schedules on that calendar day are kept.
                            // Otherwise only today and later are kept. For example, if today is
                            // the 10th, a schedule on the 9th is hidden but still gets a red dot.
                            if (_VisitRequestViewModel.ScheduleDateTime != null)
                            {
                                var StartDateTime= _VisitRequestViewModel.ScheduleDateTime.Value;
                                if (item.ScheduleDate.Date == StartDateTime.Date)
                                {
                                    _VisitScheduleListViewModeles.Add(item);
                                }
                            }
                            else
                            {
                                if (item.ScheduleDate.Date >= DateTime.Now.Date)
                                {
                                    _VisitScheduleListViewModeles.Add(item);
                                }
                            }

                            _RedDatetimes.Add(item.ScheduleDate.Date);
                        }

                    }
                }

                // Assigned even when no data came back, so old red dots are replaced by an empty
                // list.
                VisitDateSelect.RedDotDateList = _RedDatetimes;
                //load Visit
                var ApiVisitResponse = await VisitServices.GetVisitDataList(_VisitRequestViewModel);
                if (await ParentPage.CheckAuthorization(ApiVisitResponse, true) == false || loadVersion != _LoadVersion)
                {
                    return;
                }

                if (ApiVisitResponse.Data is List<VisitListViewModel> ResultData2)
                {
                    if (ResultData2 != null && ResultData2.Count > 0)
                    {
                        // Cancelled visits are dropped here. Any other status is listed.
                        var VisitData = ResultData2.Where(X => X.VisitStatus != VisitScheduleStatus.Cancel);

                        if (VisitData.Any())
                        {
                            foreach (var item in VisitData)
                            {
                                _VisitListViewModeles.Add(item);
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // Called without await, so logging is not waited on before the message is shown.
                Logs.LogOfExceptionAsync(ex, false);

                await ParentPage.ShowMessage("系統發生錯誤。");
            }
            finally
            {
                // Only the latest load hides the loading UI, so a stale call cannot hide the
                // indicator of a newer one.
                if (loadVersion == _LoadVersion)
                {
                    ParentPage.ShowLoadingUI = false;
                }
            }
        }

        private void Cancel_Clicked(object sender, EventArgs e)
        {
            CancelWindow.IsVisible = false;
        }

        private async void Submit_Clicked(object sender, EventArgs e)
        {
            try
            {
                // An empty or null reason stops the submit before any request is sent.
                if (string.IsNullOrEmpty(this.CancelReason.Text))
                {
                    await ParentPage.ShowMessage("請先輸入取消原因");
                    return;
                }

                var btn = (sender as Button);
                // Expects the button's BindingContext to be a VisitScheduleListViewModel, such as
                // the row model that ScheduleCellCancel_Clicked puts on CancelWindow.
                var model = (btn.BindingContext as VisitScheduleListViewModel);
                var VisitRequestViewModel = new VisitRequestViewModel()
                {
                    RowId = model.RowId,
                    CaneclReason = this.CancelReason.Text
                };
                var DataResponse = await VisitServices.CancelVisitScheduleData(VisitRequestViewModel);

                if (await ParentPage.CheckAuthorization(DataResponse, true) == false)
                {
                    return;
                }

                // A non-success code shows a message, but the code below still reloads the list
                // and closes the window.
                if (DataResponse.Code != DataResponseStatus.Default.Success.Code)
                {
                    await ParentPage.ShowMessage("系統發生錯誤了");
                }

                _VisitScheduleListViewModeles.Clear();
                await LoadData();
                CancelWindow.IsVisible = false;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ParentPage.ShowErrorMessage(ex);
            }
        }

        private void ScheduleCellCancel_Clicked(object sender, EventArgs e)
        {
            var btn = (sender as Button);
            var model = (btn.BindingContext as VisitScheduleListViewModel);
            // Stores the tapped row so that Submit_Clicked can read it back through
            // BindingContext.
            CancelWindow.BindingContext = model;

            CancelWindow.IsVisible = true;
        }

        private async void ScheduleSave_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Compares dates only, so any time today passes. A date before today is rejected.
                if (this.ScheduleDate.Date < DateTime.Now.Date)
                {
                    await ParentPage.ShowMessage("無法預約過去日期");
                    return;
                }
                _VisitRequestViewModel.MemberRowId = MemberReponseViewModel.RowId;
                // Combines the picker's date with the separate time picker's time of day. It also
                // stores the value in the shared request, so the reload that follows filters the
                // list to this day.
                _VisitRequestViewModel.ScheduleDateTime = this.ScheduleDate.Date + this.ScheduleDateTime.Time;
                _VisitRequestViewModel.Remarks = this.Remarks.Text;

                var DataResponse = await VisitServices.SaveVisitScheduleData(_VisitRequestViewModel);

                if (await ParentPage.CheckAuthorization(DataResponse, true) == false)
                {
                    return;
                }

                if (DataResponse.Code != DataResponseStatus.Default.Success.Code)
                {
                    await ParentPage.ShowMessage("系統發生錯誤了");
                }

                // LoadData clears this list again itself, so this clear only empties it earlier.
                _VisitScheduleListViewModeles.Clear();
                await LoadData();
                AddScheduleWindow.IsVisible = false;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ParentPage.ShowErrorMessage(ex);
            }


            
        }

        private void ScheduleCancel_Clicked(object sender, EventArgs e)
        {
            AddScheduleWindow.IsVisible = false;
        }

        private void AddSchedule_Clicked(object sender, EventArgs e)
        {
            AddScheduleWindow.IsVisible = true;
        }

        private async void VisitDateSelect_SelectedDateChanged(object sender, EventArgs e)
        {
            var _DateSelector = sender as DateSelectorView;
            // Stores the new selection as the filter. LoadData then shows only schedules on that
            // day, and the version counter drops any earlier load still running.
            _VisitRequestViewModel.ScheduleDateTime = _DateSelector.SelectedDate;
            await this.LoadData();
        }
    }
}
