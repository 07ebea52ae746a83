/*
 * Shows a paged, filterable member list on a two-button page. Each time the page appears, it fills
 * the CaseValue picker with membership categories and then loads page one through LoadData, using
 * the shared _RequestData. Scrolling to the end runs OnListLoadMore, which appends later pages to
 * the collection that LoadData created. The search button rebuilds _RequestData from the picker
 * and keyword box and reloads from page one. Tapping a row opens that member's detail page, and
 * the right button opens the care-group list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Media.Abstractions;
using NorreDor.HealthStewardApp.Control;
using DralaTix.Net;
using NorreDor.HealthStewardApp.ViewModels;
using SQLite;
using NorreDor.HealthStewardApp.Services;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HospitalMemberListPage : DualButtonPage
    {
        /// <summary>
        /// Tracks the same number as _RequestData.PageIndex; both start at 1 and return to 1 on
        /// every full load.
        /// </summary>
        private int _CurrentPage = 0;
        /// <summary>
        /// Lets only one load-more request run at a time; extra scroll events that arrive meanwhile
        /// are ignored.
        /// </summary>
        private bool _Loading;
        private ObservableCollection<MemberViewModel> _SearchData;
        /// <summary>
        /// Holds the request shared by full loads and load-more, so every page is fetched with the
        /// same filter.
        /// </summary>
        private HealthSteward.ViewModels.MemberRequestViewModel _RequestData;

        public HospitalMemberListPage(bool App = false)
        {
            _RequestData = new HealthSteward.ViewModels.MemberRequestViewModel();
            InitializeComponent();

            LeftButton.Text = "會員清單";
            RightButton.Text = "照護圈";

            // The App flag is stored once here and carried into each new request built by a
            // search.
            _RequestData.IsAPP = App;
            _RequestData.PageIndex = 1;
            _CurrentPage = 1;

            _Loading = false;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // Categories are fetched again on every appearance. If the authorization check
                // fails, neither the picker nor the list is updated.
                DataResponse<List<HealthSteward.ViewModels.MemberShipViewModel>> DataResponse = await MemberServices.GetMemberShipData();

                if (await CheckAuthorization(DataResponse) == false)
                    return;

                CaseValue.ItemsSource = DataResponse.Data;

                // Because this runs on every appearance, returning from a detail page reloads page
                // one with the current filter.
                await LoadData(_RequestData);
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex);

                await ShowErrorMessage(ex);
            }
        }


        /// <summary>
        /// Starts a new collection and forces page 1 onto the request, whatever page the caller's
        /// request held.
        /// </summary>
        private async Task LoadData(HealthSteward.ViewModels.MemberRequestViewModel ByRequestData)
        {
            ShowLoadingUI = true;

            try
            {
                _SearchData = new ObservableCollection<MemberViewModel>();
                ByRequestData.PageIndex = 1;
                _CurrentPage = 1;

                DataResponse<List<MemberViewModel>> DataResponse = await MemberServices.GetMemberList(ByRequestData);

                if (await CheckAuthorization(DataResponse) == false)
                    return;

                List<MemberViewModel> DataList = DataResponse.Data;

                if (DataList != null)
                {
                    foreach (MemberViewModel Data in DataList)
                        _SearchData.Add(Data);
                }

                // Later pages add to this same ObservableCollection, so the list view shows
                // appended rows without being reassigned.
                listView_Member.ItemsSource = _SearchData;
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex);

                await ShowErrorMessage(ex);
            }
            finally
            {
                // Runs even when the authorization check returns early, so the loading indicator
                // is always cleared.
                ShowLoadingUI = false;
            }
        }

        private async void OnListLoadMore(object sender, EventArgs e)
        {
            if (_Loading)
                return;

            _Loading = true;
            // The page number is advanced before the request and is rolled back on failure or an
            // expired login, but not on empty data.
            _CurrentPage++;

            await SetLoadingVisibleAsync(true);

            try
            {
                try
                {
                    // Keyword and eligibility stay those of the last search, so later pages use the
                    // same filter as page one.
                    _RequestData.PageIndex = _CurrentPage;

                    DataResponse<List<MemberViewModel>> DataResponse = await MemberServices.GetMemberList(_RequestData);

                    // For example, a failed fetch of page 3 sets _CurrentPage back to 2, so the
                    // next scroll asks for page 3 again.
                    if (await CheckAuthorization(DataResponse) == false || DataResponse.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        _CurrentPage--;
                        return;
                    }

                    List<MemberViewModel> DataList = DataResponse.Data;

                    if (DataList != null)
                    {
                        foreach (MemberViewModel Data in DataList)
                            _SearchData.Add(Data);
                    }

                }
                catch (Exception ex)
                {
                    _CurrentPage--;
                    HealthSteward.Logs.LogOfExceptionAsync(ex);

                    await ShowErrorMessage(ex);
                }
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
                _Loading = false;
            }
        }

        protected override async Task OnRightButtonClicked()
        {
            await Navigation.PushAsync(new MemberCareGroupListPage());
        }

        private async void StandardButton_Clicked(object sender, EventArgs e)
        {
            // A fresh request drops the old keyword and eligibility but keeps the IsAPP value, so
            // only what is currently entered is sent.
            _RequestData = new HealthSteward.ViewModels.MemberRequestViewModel { IsAPP = _RequestData.IsAPP };
            // Counts the empty filter inputs, from 0 to 2.
            int ChkValue = 0;

            HealthSteward.ViewModels.MemberShipViewModel MemberShipViewModel = CaseValue.SelectedItem as HealthSteward.ViewModels.MemberShipViewModel;
            if (MemberShipViewModel != null)
            {
                _RequestData.CaseValue = MemberShipViewModel.CaseValue;
            }
            else
            {
                ChkValue++;
            }

            if (!string.IsNullOrEmpty(KeyWords.Text))
            {
                _RequestData.KeyWords = KeyWords.Text;
            }
            else
            {
                ChkValue++;
            }


            // A value of 2 means neither a category nor a keyword was given, so the filter
            // indicator is turned off; a value of 0 or 1 turns it on.
            if (ChkValue == 2)
            {
                ApplyFilter = false;
            }
            else
            {
                ApplyFilter = true;

            }
            await LoadData(_RequestData);

            // The filter panel closes only after the reload has finished.
            ShowFilterView = false;
        }

        private void ClearBtn_Clicked(object sender, EventArgs e)
        {
            // Clearing resets only the inputs and the indicator. The list keeps its current filter
            // until the next search.
            Device.BeginInvokeOnMainThread(() =>
            {
                CaseValue.SelectedItem = null;
                KeyWords.Text = null;

                ApplyFilter = false;
            
        });
        }

      


        private async void listView_Member_ItemTapped(object sender, EventArgs e)
        {
            // The sender is the row's MemberInfoListBoxView, whose BindingContext is that row's
            // member. Its RowId selects the detail page to open.
            MemberViewModel viewModel = (sender as MemberInfoListBoxView).BindingContext as MemberViewModel;

            await Navigation.PushAsync(new MemberDataDetailPage(viewModel.RowId));
        }

    }
}
