/*
 * Shows a paged list of number and text pairs fetched from a web API, with a loading indicator
 * while each request runs. OnAppearing loads the page at the current index into a new observable
 * collection and makes it the list's items source. OnListLoadMore then appends further pages to
 * that same collection, so it relies on OnAppearing having set the source first. Both paths share
 * the page counter, and the load-more path is guarded by the _Loading flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestPage : StandardButtonPage
    {
        /// <summary>
        /// One-based index of the last page requested; it starts at 1 and is only ever incremented.
        /// </summary>
        int _CurrentPage;

        /// <summary>
        /// Set while a load-more request is running, so further visibility events don't start
        /// overlapping requests.
        /// </summary>
        bool _Loading;

        public TestPage()
        {
            InitializeComponent();
            _CurrentPage = 1;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            ShowLoadingUI = true;

            List<Tuple<Int64, String>> dataList;
            try
            {
                dataList = await LoadPageData(_CurrentPage);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs in finally so the indicator is hidden even when the load throws.
                ShowLoadingUI = false;
            }

            // Each appearance replaces the items source with a new collection that holds only the
            // page at _CurrentPage.
            ObservableCollection<Tuple<Int64, String>> collection = new ObservableCollection<Tuple<Int64, string>>();
            foreach(Tuple<Int64,String> item in dataList)
            {
                collection.Add(item);
            }
            listView.ItemsSource = collection;
        }

        /// <summary>
        /// Wraps the page index in a request, posts it to the account authorization data endpoint
        /// and returns the response's data list.
        /// </summary>
        async Task<List<Tuple<Int64, String>>> LoadPageData(int ByPageIndex)
        {
            WebApiClient client = new WebApiClient();

            DataRequest<int> request = client.CreateDataRequest<int>(ByPageIndex);

            DataResponse<List<Tuple<Int64, String>>> response = await client.PostAsync<List<Tuple<Int64, String>>>(ApiLocation.AccountAuthorizationData, request);

            return response.Data;
        }

        async void OnListLoadMore(object sender, ItemVisibilityEventArgs e)
        {
            if (_Loading)
                return;

            _Loading = true;
            // The counter is advanced before the request is sent, so after page 1 has loaded this
            // call asks for page 2.
            _CurrentPage++;
            ShowLoadingUI = true;
            try
            {
                List<Tuple<Int64, String>> dataList = await LoadPageData(_CurrentPage);

                // Reuses the collection set in OnAppearing, so new items are appended without
                // resetting the list.
                ObservableCollection<Tuple<Int64, String>> collection = listView.ItemsSource as ObservableCollection<Tuple<Int64, String>>;
                foreach (Tuple<Int64, String> item in dataList)
                {
                    collection.Add(item);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                ShowLoadingUI = false;
                _Loading = false;
            }
        }

        void OnLabelItemTapped(object sender, EventArgs e)
        {
            ApplyFilter = true;
            ShowFilterView = false;
            (sender as Label).TextColor = Color.Yellow;
        }
    }
}
