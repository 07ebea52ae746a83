/*
 * Shows a diet item's description when the page is displayed. It first looks up the requested
 * RowId in the local SQLite ComFoodMaster rows and copies a match into a view model; otherwise it
 * asks the diet service for the description. The resulting view model becomes the page's binding
 * context. Initialize relies on the request given to the constructor.
 */
using System;
using System.Linq;
using System.Net;
using DralaTix.Net;
using DralaTix.XamarinApp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DietDescriptionPage : StandardPage
    {
        public IDietDescRequestViewModel _DescriptionRequest;
        public DietSubCategoryResponseViewModel _ViewModel;

        public DietDescriptionPage(IDietDescRequestViewModel ByRequest)
        {
            InitializeComponent();
            _DescriptionRequest = ByRequest;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnShown()
        {
            base.OnShown();

            Initialize();
        }

        /// <summary>
        /// Called without awaiting from OnShown, so OnShown returns before the data has loaded.
        /// </summary>
        private async void Initialize()
        {
            this.ShowLoadingUI = true;

            // do our data request
            var connection = new SQLiteConnector();
            var query = await connection.Query<ComFoodMaster>();
            // Filters the queried rows by RowId in memory; FirstOrDefault gives null when nothing
            // matches, which sends control to the service path.
            var foundItem = query.Where(o => o.RowId == _DescriptionRequest.RowId)
                .FirstOrDefault();

            if(foundItem != null)
            {
                _ViewModel = new DietSubCategoryResponseViewModel();
                _ViewModel.CopyFromObject(foundItem);
            }
            else
            {
                DataResponse<DietSubCategoryResponseViewModel> Response = await DietServices.GetDescription(_DescriptionRequest);
                // On a failed authorization check this returns early, and the loading UI stays on.
                if (!await CheckAuthorization(Response, true))
                    return;

                if (Response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    // Any non-OK status closes the page without binding anything.
                    await this.Navigation.PopAsync();
                    return;
                }
                _ViewModel = Response.Data;
            }

            this.BindingContext = _ViewModel;
            this.ShowLoadingUI = false;
        }
    }
}
