/*
 * Lists the care groups, opens a group's detail page on tap, and opens the add page modally from
 * the add button. The list is fetched in OnAppearing, so it reloads whenever the page comes back
 * into view, including after the add page or a detail page closes.
 */
using System;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The organization's care groups (照護群). A group opens its page (members, messages); the
    /// add button creates a group. The list reloads each time the page shows.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberCareGroupListPage : StandardPage
    {
        public MemberCareGroupListPage()
        {
            InitializeComponent();

            ShowAddButton = true;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await LoadData();
        }

        private async Task LoadData()
        {
            ShowLoadingUI = true;
            try
            {
                var Response = await MemberServices.GetMemberGroupList();
                if (!await CheckAuthorization(Response, true))
                    return;
                // Data is bound as returned, so a null list leaves the view empty.
                listView_Group.ItemsSource = Response.Data;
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

        /// <summary>
        /// Taps on anything but a MemberCareGroupViewModel are ignored. The detail page gets the
        /// group's name and RowId.
        /// </summary>
        async void ListView_Group_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var Group = e.Item as MemberCareGroupViewModel;
            if (Group == null)
                return;
            await Navigation.PushAsync(new MemberCareGroupDetailPage(Group.Name, Group.RowId));
        }

        protected override async void DoAdd()
        {
            await Navigation.PushModalAsync(new MemberCareGroupAddPage());
        }
    }
}
