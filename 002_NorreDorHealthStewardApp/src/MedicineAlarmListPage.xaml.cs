/*
 * Lists the user's medicine alarms from MedicineAlarmServices and lets them add, edit or delete
 * entries. When OnShown runs, Initialize calls QueryData. QueryData first fetches the alarms
 * (GetData, which fills _ViewModel through ToModel) and then rebuilds the list view's ItemsSource
 * from _ViewModel.List (SetData). The add and edit handlers push a MedicineAlarmAddUpdatePage and
 * subscribe to its UpdateCompleted event, which reruns QueryData so the list picks up the change.
 * Delete calls the service and removes the row from the bound collection in place, without
 * refetching.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.ViewModels;



using DralaTix.Net;
using DralaTix.XamarinApp;
using NorreDor.HealthStewardApp.Services;
using System.Net;
using FFImageLoading;
using FFImageLoading.Svg.Forms;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MedicineAlarmListPage : StandardPage
    {
        /// <summary>
        /// Bound collection behind StandardListView_Alarm. SetData replaces it on every query, and
        /// delete removes from it directly, so a removal shows at once without touching
        /// _ViewModel.List.
        /// </summary>
        ObservableCollection<MedicineAlarmViewModel> _ListItemsSource = null;
        public MedicineAlarmListViewModel _ViewModel
        {
            get;
            set;
        }
        public MedicineAlarmListPage()
        {
            InitializeComponent();
            _ViewModel = new MedicineAlarmListViewModel();



        }


        protected override void OnShown()
        {
            base.OnShown();
            Initialize();
        }


        private async void Initialize()
        {
            // The loading UI is turned off after the query finishes, whether or not
            // QueryData throws.
            try
            {
                ShowLoadingUI = true;
                ShowAddButton = true;
                await QueryData();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
        private async Task QueryData()
        {
            await GetData();
            SetData();
        }
        private async Task GetData()
        {
            DataResponse<MedicineAlarmListResponseViewModel> Response = await MedicineAlarmServices.GetAlarmList();
            // When CheckAuthorization returns false, the fetch stops here and _ViewModel keeps its
            // previous contents.
            if (!await CheckAuthorization(Response, true))
            {
                return;
            }
            if (Response.StatusCode != HttpStatusCode.OK)
            {
                // Any status other than OK pops this page off the navigation stack instead of
                // showing the data.
                await Navigation.PopAsync();
                return;
            }
            // SetData still runs after either early return above, so it rebuilds the list from
            // whatever _ViewModel.List already holds.
            ToModel(Response.Data);
        }
        private void SetData()
        {


            // A fresh collection is created each time, so refreshes never append duplicates to the
            // old one.
            _ListItemsSource = new ObservableCollection<MedicineAlarmViewModel>();
          
            foreach (var item in _ViewModel.List)
            {
                _ListItemsSource.Add(item);
            }
           
            StandardListView_Alarm.ItemsSource = _ListItemsSource;
        }
        private void ToModel(MedicineAlarmListResponseViewModel BySource)
        {
            List<MedicineAlarmViewModel> Items = new List<MedicineAlarmViewModel>();
            foreach (var item in BySource.List)
            {
                // Each response item is copied into a new view model, so the response objects
                // themselves are not bound to the list.
                MedicineAlarmViewModel NewItem = new MedicineAlarmViewModel();
                NewItem.CopyFromObject(item);
                Items.Add(NewItem);
            }
            _ViewModel.List = Items;
            // Copies the response's remaining fields onto the page's view model after the
            // converted list has been assigned.
            _ViewModel.CopyFromObject(BySource);
        }
        /// <summary>
        /// 編輯
        /// </summary>
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;

                // The edit icon's BindingContext is cast to string and passed to the edit page. A
                // non-string context throws, and the catch below reports it.
                MedicineAlarmAddUpdatePage MyPage = new MedicineAlarmAddUpdatePage((string)((FFImageLoading.Svg.Forms.SvgCachedImage)sender).BindingContext);
                // Saving on the pushed page raises UpdateCompleted, which refetches this list.
                MyPage.UpdateCompleted += MedicineAlarmAddUpdatePage_UpdateCompleted;
                await Navigation.PushAsync(MyPage);

            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // The loading UI turns off once the push completes, not when the pushed page
                // closes.
                ShowLoadingUI = false;
            }
        }
        private async void MedicineAlarmAddUpdatePage_UpdateCompleted(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;
                await QueryData();


            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        protected override async void DoAdd()
        {

            try
            {
                // Runs the base add behaviour before opening the empty add page.
                base.DoAdd();
                ShowLoadingUI = true;

                MedicineAlarmAddUpdatePage AddPage = new MedicineAlarmAddUpdatePage();
                AddPage.UpdateCompleted += MedicineAlarmAddUpdatePage_UpdateCompleted;
                await Navigation.PushAsync(AddPage);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void OnSvgImage_DeleteTapped(object sender, EventArgs e)
        {
            SvgCachedImage control = (SvgCachedImage)sender;

            MedicineAlarmViewModel ViewModel = control.BindingContext as MedicineAlarmViewModel;
            // Unlike the edit icon, this icon's BindingContext is the whole alarm view model. Any
            // other context is ignored before loading is shown.
            if (ViewModel == null)
            {
                return;
            }
            try
            {
                await SetLoadingVisibleAsync(true);

                var Response = await MedicineAlarmServices.DeleteMedicineAlarm(ViewModel.RowId);

                if (Response.StatusCode == HttpStatusCode.OK)
                {
                    // The return here still passes through finally, so loading is hidden on
                    // success too.
                    _ListItemsSource.Remove(ViewModel);
                    return;
                }
                // Reached for any status other than OK; the user sees a delete-failed,
                // try-again-later message.
                await ShowMessage("刪除失敗，請稍後再試");
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }

    }
}
