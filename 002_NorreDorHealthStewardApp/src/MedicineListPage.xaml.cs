/*
 * Shows a list of medicines fetched a page at a time, and lets the user search, add, edit, delete
 * or pick one. Every fetch goes through GetData, which sends the shared _Request (name filter plus
 * page number) and replaces _ViewModel.List with the returned page. SetData then binds that list
 * as a fresh ItemsSource, while LoadMore appends to the bound collection instead. Search, delete
 * and a finished add or edit all reset _Request.CurrentPage to 1 before fetching, so the list
 * restarts from the first page. Picking an item raises SelectMedicine with the chosen medicine as
 * sender and pops the page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthStewardApp.ViewModels;
using System.Collections.ObjectModel;
using NorreDor.HealthStewardApp.Services;
using DralaTix.XamarinApp.Xaml;
using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MedicineListPage : StandardPage
    {
        #region Fields
        #region Property
        /// <summary>
        /// Holds the most recently fetched page: its List is swapped for a new list on each
        /// successful fetch, and PageCount comes from the same response.
        /// </summary>
        MedicineListViewModel _ViewModel;
        /// <summary>
        /// The one request object reused by every fetch, so the name filter set by a search stays
        /// in effect for later paging and reloads.
        /// </summary>
        HealthSteward.ViewModels.IMedicineListRequestViewModel _Request { get; set; }
        #endregion
        #endregion


        #region Events
        /// <summary>
        /// Raised with the selected MedicineViewModel as the sender, not this page.
        /// </summary>
        public event EventHandler SelectMedicine;
        #endregion


        #region Constructor
        public MedicineListPage()
		{
			InitializeComponent ();
            _ViewModel = new MedicineListViewModel();
            _Request = new HealthSteward.ViewModels.MedicineListRequestViewModel();
            // Pages are counted from 1.
            _Request.CurrentPage = 1;
        }
        #endregion
        #region Methods

        #region Protected

        protected override void OnShown()
        {
            base.OnShown();
            // Runs every time base.OnShown lets this override run, so a repeat call re-fetches
            // with the request as it stands.
            Initialize();
        }
        #endregion
        #region Private
        /// <summary>
        /// Called once, on the first OnShown; fetches with the current request.
        /// </summary>
        private async void Initialize()
        {
            try
            {
                ShowLoadingUI = true;
                ShowFilterButton = false;
                ShowAddButton = true;
                await GetData();
                SetData();
                // The binding context is set only after the first fetch and bind succeed, so a
                // failed load leaves it unset.
                BindingContext = _ViewModel;
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async Task GetData()
        {
            await GetData(_Request);
        }

        private async Task GetData(HealthSteward.ViewModels.IMedicineListRequestViewModel ByRequest)
        {
            var Response = await MedicineAlarmServices.GetMedicineList(ByRequest);
            // On an authorization failure, this returns without touching _ViewModel, and callers
            // still run SetData on the old list.
            if (!await CheckAuthorization(Response, true))
            {
                return;
            }
            if (Response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // A non-OK response closes this page instead of showing an error, and _ViewModel
                // keeps its old data.
                await Navigation.PopAsync();
                return;
            }
            // Copies the response's paging fields, such as PageCount, into _ViewModel before the
            // list is rebuilt.
            _ViewModel.CopyFromObject(Response.Data);
            // A new list is created rather than cleared, and LoadMore relies on this reference
            // change to tell whether a fetch went through.
            _ViewModel.List = new List<MedicineViewModel>();
            foreach (HealthSteward.ViewModels.MedicineResponseViewModel Medicine in Response.Data.List)
            {
                var Medicineview = new MedicineViewModel();
                Medicineview.CopyFromObject(Medicine);
                _ViewModel.List.Add(Medicineview);
            }
        }

        private void SetData()
        {
            // Replaces the whole ItemsSource, so any pages appended by LoadMore are dropped and
            // only the latest fetched page is shown.
            StandardListView_MedicineList.ItemsSource = _ViewModel.List.ToCollection<MedicineViewModel>();
        }

        protected override async void DoAdd()
        {
            try
            {
                base.DoAdd();
                var Page = new MedicineAddUpdatePage();
                // Subscribing here makes the list reload once the add page reports completion.
                Page.UpdateCompleted += MedicineAddUpdatePage_UpdateCompleted;
                await Navigation.PushAsync(Page);
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void StandardListView_MedicineList_LoadMore(object sender, EventArgs e)
        {
            // For example, with PageCount 3 and CurrentPage 3, nothing is fetched; with
            // CurrentPage 1, page 2 is requested and appended.
            if (_ViewModel.PageCount == _Request.CurrentPage)
            {
                // Load Completed
                return;
            }
            var PreviousPage = _Request.CurrentPage;
            var PreviousList = _ViewModel.List;
            try
            {
                await SetLoadingVisibleAsync(true);
                // The page number is raised before the fetch and restored if the fetch fails, so
                // the next scroll asks for the same page again.
                _Request.CurrentPage += 1;
                await GetData();
                // The same list reference means GetData returned early (authorization or non-OK
                // status), so the page number is rolled back and nothing is appended.
                if (_ViewModel.List == PreviousList)
                {
                    _Request.CurrentPage = PreviousPage;
                    return;
                }
                // The cast needs the ItemsSource set by SetData to be an
                // ObservableCollection<MedicineViewModel>; otherwise it throws and the catch rolls
                // the page number back.
                var BindingList = (ObservableCollection<MedicineViewModel>)StandardListView_MedicineList.ItemsSource;
                foreach (MedicineViewModel Medicine in _ViewModel.List)
                {
                    BindingList.Add(Medicine);
                }
            }
            catch (Exception ex)
            {
                _Request.CurrentPage = PreviousPage;
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }

        private void FilterTextBox_EntryCompleted(object sender, EventArgs e)
        {

        }

        private async void MedicineAddUpdatePage_UpdateCompleted(object sender, EventArgs e)
        {
            ShowLoadingUI = true;
            try
            {
                // The sender of UpdateCompleted is taken as a string and becomes the name filter
                // for the reload.
                _Request.Name = (string)sender;
                // The reload starts again from page 1.
                _Request.CurrentPage = 1;
                await GetData();
                SetData();
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void TapGestureRecognizer_Edit(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;
                var StandardRaisedButton = sender as StandardRaisedButton;
                // The Edit and Delete buttons are shown only for items where IsCustomMedicine is
                // true.
                var Page = new MedicineAddUpdatePage(((MedicineViewModel)StandardRaisedButton.BindingContext).RowId);
                // The same handler as for adding reloads the list after the edit page completes.
                Page.UpdateCompleted += MedicineAddUpdatePage_UpdateCompleted;
                await Navigation.PushAsync(Page);

            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void TapGestureRecognizer_Delete(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;
                DralaTix.Net.DataResponse<string> Response;
                var StandardRaisedButton = sender as StandardRaisedButton;
                // The row to delete is found through the tapped button's BindingContext, which
                // must be a MedicineViewModel.
                Response = await MedicineAlarmServices.DeleteMedicine(((MedicineViewModel)StandardRaisedButton.BindingContext).RowId);
                if (!await CheckAuthorization(Response, true))
                {
                    return;
                }

                if (Response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    await ShowMessage("刪除失敗");
                }
                else
                {
                    // After a successful delete, the list is rebuilt from page 1, so items loaded
                    // through LoadMore are discarded.
                    _Request.CurrentPage = 1;
                    await GetData();
                    SetData();
                }
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void StandardListView_MedicineList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            try
            {
                MedicineViewModel Medicine = (MedicineViewModel)e.SelectedItem;
                // Listeners receive the medicine as the sender and the selection args as the event
                // data.
                SelectMedicine?.Invoke(Medicine, e);
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }

        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                // The tapped item's view carries its MedicineViewModel as BindingContext; if
                // either cast yields null, the dereference throws into the catch.
                var View = sender as ContentView;
                var Medicine = View.BindingContext as MedicineViewModel;
                SelectMedicine?.Invoke(Medicine, e);
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }

        }

        #endregion

        #endregion

        private async void OnSearchButtonPressed(object sender, EventArgs e)
        {
            // A new search always starts again from page 1.
            _Request.Name = searchBar.Text;
            _Request.CurrentPage = 1;
            await GetData(_Request);
            SetData();
        }

        /// <summary>
        /// Clearing the search text reruns the search with an empty name, which shows the first
        /// page again with that empty filter.
        /// </summary>
        private void searchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(searchBar.Text))
                OnSearchButtonPressed(searchBar, e);
        }
    }
}
