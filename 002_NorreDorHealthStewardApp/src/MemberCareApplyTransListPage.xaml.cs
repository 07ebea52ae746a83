/*
 * Shows a paged list of care members whose apply status is CheckSuccess. Each time the page
 * appears, LoadData clears the bound collection, resets the page counter and fetches page zero.
 * OnListLoadMore then fetches later pages with the same request object and appends their rows.
 * OnListLoadMore relies on LoadData having already created _RequestData.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberCareApplyTransListPage : StandardPage
    {
        int _CurrentPage;
        /// <summary>
        /// Blocks overlapping load-more requests while one is still awaiting its response.
        /// </summary>
        bool _Loading;
        ObservableCollection<CareMemberListViewModel> _ShowData;
        MemberRequestViewModel _RequestData;

        public MemberCareApplyTransListPage()
        {
            this.InitializeComponent();
            _ShowData = new ObservableCollection<CareMemberListViewModel>();
            // The collection is bound once, so later Clear and Add calls update the list without
            // reassigning ItemsSource.
            ListView_CareMember.ItemsSource = _ShowData;

        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so returning to the page drops any appended pages and
            // starts again at page zero.
            await LoadData();
        }

        async Task LoadData()
        {
            this.ShowLoadingUI = true;
            try
            {
                _ShowData.Clear();
                _CurrentPage = 0;

                _RequestData = new MemberRequestViewModel();
                _RequestData.CareMemeberStatus = MemberCareApplyStatus.CheckSuccess;
                _RequestData.PageIndex = _CurrentPage;
                var Response = await CareMemberServices.GetCareMemberList(_RequestData);
                // If authorization fails, the list stays empty and the finally block still hides
                // the loading indicator.
                if (!await CheckAuthorization(Response, true))
                    return;
                if (Response.Data != null)
                    foreach (var item in Response.Data)
                    {
                        _ShowData.Add(item);
                    }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowMessage("系統發生錯誤。");
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        async void OnListLoadMore(object sender, ItemVisibilityEventArgs e)
        {
            // The handler does not check which item appeared, so any item coming into view while
            // idle requests the next page.
            if (_Loading)
                return;

            _Loading = true;
            // The page number advances before the request and is rolled back on failure or an
            // authorization return, so a failed page is asked for again on the next scroll.
            _CurrentPage++;
            this.ShowLoadingUI = true;
            try
            {
                _RequestData.PageIndex = _CurrentPage;

                var Response = await CareMemberServices.GetCareMemberList(_RequestData);
                // Unlike LoadData, a non-OK status code also counts as failure here.
                if (!await CheckAuthorization(Response, true) || Response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    _CurrentPage--;
                    return;
                }

                var Datas = Response.Data;

                if (Datas != null)
                    foreach (var item in Datas)
                    {
                        _ShowData.Add(item);
                    }
            }
            catch (Exception ex)
            {
                _CurrentPage--;
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
                // Because this flag is cleared in finally, a later scroll can retry even after an
                // error or an early return.
                _Loading = false;
            }
        }
    }
}
