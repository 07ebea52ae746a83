/*
 * Runs on every OnAppearing, so coming back from a member's schedule refreshes the list. It asks
 * VisitServices for schedule data with IsAdmin set, keeps visits dated today or later, and orders
 * them by time. A tap fetches the member by MemberRowId and pushes VisitSchedulePage with that
 * member.
 */
using System;
using System.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The organization's home visits to come (預定訪視服務), soonest first. A visit opens its
    /// member's visit schedule, where the visit is started. Reloads each time the page shows.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HospitalVisitDataPage : StandardPage
    {
        public HospitalVisitDataPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            ShowLoadingUI = true;
            try
            {
                var Response = await VisitServices.GetVisitScheduleListData(new VisitRequestViewModel { IsAdmin = true });
                if (!await CheckAuthorization(Response, true))
                    return;
                // Only the dates are compared, on the device's local clock, so a visit at 08:00
                // today stays while one from yesterday drops. A null Data sets ItemsSource to null
                // and shows no rows.
                listView_Schedule.ItemsSource = Response.Data?
                    .Where(x => x.ScheduleDate.Date >= DateTime.Now.Date)
                    .OrderBy(x => x.ScheduleDate)
                    .ToList();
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

        async void ListView_Schedule_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var Schedule = e.Item as VisitScheduleListViewModel;
            if (Schedule == null)
                return;

            // The member is fetched first because VisitSchedulePage takes member data, not the
            // schedule row; the loading indicator stays on until the push completes.
            ShowLoadingUI = true;
            try
            {
                var Response = await MemberServices.GetMemberInfo(new MemberRequestViewModel { RowId = Schedule.MemberRowId });
                if (!await CheckAuthorization(Response, true))
                    return;
                // An authorization failure returns before the push and leaves the user on this
                // list.
                await Navigation.PushAsync(new VisitSchedulePage(Response.Data));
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
    }
}
