/*
 * Loads the member's info when the page is shown and hands it to DetailView, which keeps the
 * visit's ids, mode, remarks and choices. DoWork reads that state back to save the visit, may book
 * the next visit, tells listeners and closes the page. The constructor must seed DetailView before
 * OnShown calls Initialize.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The record of one home visit (VisitDetailView): its to-dos, remarks and evaluation. Mode
    /// "Visit" is a visit just started at the member's, "Org" one opened from the lists; the view
    /// hides the save button once the visit is finished. Saving sends the remarks, ends the visit
    /// when 記錄已完成 is ticked, books the next visit when one is picked, tells the visit lists
    /// (message "Hi") and closes the page, a visit's check-in with it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitDetailPage : StandardButtonPage
    {
        /// <summary>
        /// Used for the member lookup, the next-visit request and the "Hi" message payload.
        /// </summary>
        private readonly string _MemberRowId;

        public VisitDetailPage(string ByRowId, string ByMemberRowId, string ByMode)
        {
            InitializeComponent();

            _MemberRowId = ByMemberRowId;
            DetailView.ParentPage = this;
            DetailView.VisitRowId = ByRowId;
            DetailView.Mode = ByMode;
            // RowId and VisitRowId both start as the visit's row id; DoWork reuses this same
            // object, so anything DetailView has set on it goes with the save.
            DetailView.VisitRequestViewModel = new VisitRequestViewModel { RowId = ByRowId, VisitRowId = ByRowId, MemberRowId = ByMemberRowId };
        }

        public void SetButtonVisable(bool ByVisible)
        {
            Button.IsVisible = ByVisible;
        }

        protected override async void OnShown()
        {
            base.OnShown();

            ShowLoadingUI = true;
            try
            {
                var Response = await MemberServices.GetMemberInfo(new MemberRequestViewModel { RowId = _MemberRowId });
                // On a failed check the view is left uninitialized; finally still clears the
                // loading state.
                if (!await CheckAuthorization(Response, true))
                    return;
                DetailView.MemberReponseViewModel = Response.Data;
                DetailView.BindingContext = Response.Data;
                // Initialize runs only after the member data and binding context are in place.
                DetailView.Initialize();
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

        protected override async Task DoWork()
        {
            await SetLoadingVisibleAsync(true);
            try
            {
                var Request = DetailView.VisitRequestViewModel;
                Request.RowId = DetailView.VisitRowId;
                Request.VisitRowId = DetailView.VisitRowId;
                Request.Remarks = DetailView.VisitRemarksText;
                // An unfinished visit sends DateTime's default value as its end time.
                Request.VisitEndDateTime = DetailView.IsFinish ? DateTime.Now : default(DateTime);
                var Response = await VisitServices.SaveVisitData(Request);
                if (!await CheckAuthorization(Response, true))
                    return;
                // Stopping here skips the next-visit booking and keeps the page open for another
                // try.
                if (Response.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage("存檔失敗，請重新操作。");
                    return;
                }

                if (DetailView.NextVisitDate.HasValue)
                {
                    var ScheduleResponse = await VisitServices.SaveVisitScheduleData(new VisitRequestViewModel
                    {
                        MemberRowId = _MemberRowId,
                        ScheduleDateTime = DetailView.NextVisitDate
                    });
                    // Returning here leaves the page open although the visit itself was already
                    // saved.
                    if (!await CheckAuthorization(ScheduleResponse, true))
                        return;
                }

                MessagingCenter.Send<VisitDetailPage, string>(this, "Hi", _MemberRowId);
                // An "Org" page pushed onto a stack of two or more is popped; a "Visit" page, or a
                // lone page, is closed as a modal.
                if (Navigation.NavigationStack.Count > 1 && DetailView.Mode != "Visit")
                    await Navigation.PopAsync();
                else
                    await Navigation.PopModalAsync();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // Runs on the early returns too, so the loading indicator never stays on.
                await SetLoadingVisibleAsync(false);
            }
        }
    }
}
