/*
 * Draws one calendar event: a ticked box and struck-through name when its status is Finish,
 * otherwise an empty box. Tapping the box flips the status and hands the event to the calendar tab
 * to save. Tapping the event opens it for editing, except a visit, whose member is first fetched
 * from the server before the visit page opens.
 */
using System;
using System.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// One event of the calendar tab's day (a CalendarEventViewModel): its times, name and place,
    /// and a box that marks it finished. Tapping it opens the event, or a visit's schedule.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarEventsViewCell : ViewCell
    {
        public CalendarEventsViewCell()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var ViewModel = BindingContext as CalendarEventViewModel;
            if (ViewModel == null)
                return;
            // The icon and strike-through are set only here, when the binding context changes;
            // OnStatusTapped does not redraw them itself.
            bool Finished = ViewModel.Status == CalendarEventStatus.Finish;
            SvgImage_Status.Source = Finished ? SvgImages.CheckBox : SvgImages.Square;
            Label_Name.TextDecorations = Finished ? TextDecorations.Strikethrough : TextDecorations.None;
        }

        private async void OnStatusTapped(object sender, EventArgs e)
        {
            var ViewModel = BindingContext as CalendarEventViewModel;
            if (ViewModel == null)
                return;
            // Finish toggles to None and any other status to Finish, and only then is the event
            // saved.
            ViewModel.Status = ViewModel.Status == CalendarEventStatus.Finish ? CalendarEventStatus.None : CalendarEventStatus.Finish;
            await ViewModel.CalendarTabContentView.SaveEventStatus(ViewModel);
        }

        /// <summary>
        /// A visit opens its member's visit schedule; any other event opens for change.
        /// </summary>
        private async void OnEventTapped(object sender, EventArgs e)
        {
            var ViewModel = BindingContext as CalendarEventViewModel;
            if (ViewModel == null)
                return;
            // Non-visit events need no server call and open at once.
            if (ViewModel.Type != CalendarScheduleType.Visit)
            {
                ViewModel.CalendarTabContentView.PushContentPage(ViewModel);
                return;
            }
            var HomePage = ViewModel.CalendarTabContentView.HomePage;
            try
            {
                var DataResponse = await MemberServices.GetMemberInfo(new MemberRequestViewModel { RowId = ViewModel.MemberRowId });
                // A failed authorization check ends the tap with no message from this cell.
                if (!await HomePage.CheckAuthorization(DataResponse))
                    return;
                // A non-OK status or a missing member both end with a 'member not found' message.
                if (DataResponse.StatusCode != HttpStatusCode.OK || DataResponse.Data == null)
                {
                    await HomePage.ShowMessage("查無會員資料");
                    return;
                }
                ViewModel.CalendarTabContentView.PushVisitPage(DataResponse.Data);
            }
            catch (Exception exception)
            {
                // Any exception during the lookup is logged and shown on the home page rather than
                // thrown out of the async void handler.
                Logs.LogOfExceptionAsync(exception);
                await HomePage.ShowErrorMessage(exception);
            }
        }
    }
}
