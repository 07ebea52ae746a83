/*
 * Each time the page appears, fetches the alerts of the rank given at construction and shows them.
 * Tapping one pushes MemberReminderDetailPage for that alert's member. The rank also picks the
 * title: RedLight gives the red-light title, and any other rank gives the yellow-light one.
 */
using System;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The health alerts of one level (red or yellow light) among the organization's members; an
    /// alert opens its member's alerts to handle. Reloads each time the page shows.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberReminderListPage : StandardPage
    {
        private readonly ReminderRank _Rank;

        public MemberReminderListPage(ReminderRank ByRank)
        {
            InitializeComponent();

            _Rank = ByRank;
            Title = ByRank == ReminderRank.RedLight ? "紅燈異常清單" : "黃燈異常清單";
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            ShowLoadingUI = true;
            try
            {
                // PageIndex is fixed at 1; no later page is ever requested.
                var Response = await HospitalService.GetReminderListData(new HealthReminderRequestViewModel
                {
                    Rank = (int)_Rank,
                    PageIndex = 1
                });
                if (!await CheckAuthorization(Response, true))
                    return;
                listView_Reminder.ItemsSource = Response.Data;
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

        async void ListView_Reminder_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var Reminder = e.Item as HealthReminderViewModel;
            // An item that is not a HealthReminderViewModel is ignored.
            if (Reminder != null)
                await Navigation.PushAsync(new MemberReminderDetailPage(Reminder.MemberRowId));
        }
    }
}
