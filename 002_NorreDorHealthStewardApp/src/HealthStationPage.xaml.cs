/*
 * Loads the area list, puts 全部 in front and selects it; the picker's selection change then loads
 * that area's stations. Tapping a station pushes its detail page by RowId. Both loads show the
 * loading indicator and report exceptions through the log and an error message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The health stations (健康量測站) of the area picked (全部 for every area); tapping one opens
    /// its details.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HealthStationPage : StandardPage
    {
        /// <summary>
        /// Added by the page at index 0, not returned by the service, and passed to
        /// GetHealthStations as the area like any other.
        /// </summary>
        private const string AllAreas = "全部";

        public HealthStationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the areas; picking the first one loads its stations.
        /// </summary>
        protected override async void OnShown()
        {
            base.OnShown();
            ShowLoadingUI = true;
            try
            {
                var Areas = await HealthStationServices.GetAreaList(this);
                // A null list leaves the picker empty, so no station load follows.
                if (Areas == null)
                    return;
                Areas.Insert(0, AllAreas);
                Picker_Area.ItemsSource = Areas;
                // Setting index 0 raises SelectedIndexChanged, which loads the first stations;
                // OnShown itself never calls LoadData.
                Picker_Area.SelectedIndex = 0;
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

        private async void Picker_Area_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the selection is cleared, and the type pattern skips that
            // case.
            if (Picker_Area.SelectedItem is string Area)
                await LoadData(Area);
        }

        private async Task LoadData(string ByArea)
        {
            ShowLoadingUI = true;
            try
            {
                List<HealthStationItemResponseViewModel> Stations = await HealthStationServices.GetHealthStations(this, ByArea, HealthStationServiceItem.全部, null);
                if (Stations == null)
                    return;
                ListView_Stations.ItemsSource = Stations;
                // Exactly one of the two is visible: a count of 0 shows Label_NoData, and any
                // other count shows the list.
                Label_NoData.IsVisible = Stations.Count == 0;
                ListView_Stations.IsVisible = Stations.Count > 0;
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

        private async void ListView_Stations_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection lets the same station be tapped again and leaves no row
            // highlighted on return.
            ListView_Stations.SelectedItem = null;
            if (e.Item is HealthStationItemResponseViewModel Station)
                await Navigation.PushAsync(new HealthStationDetailPage(Station.RowId));
        }
    }
}
