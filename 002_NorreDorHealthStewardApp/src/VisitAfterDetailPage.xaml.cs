/*
 * Enters or edits a home-visit record after the visit. The constructor presets today's date and
 * the current time for both pickers; when a visit row id is given, OnShown loads that record and
 * overwrites the pickers and remarks with its values. DoWork rejects an end time earlier than the
 * start time, joins the one picked date with each time, sends the record through
 * VisitServices.SaveVisitAfterData and closes the page when the status is OK. Both network paths
 * log and show exceptions and clear their loading state in finally.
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
    /// A home visit recorded after the fact: its day, start and end times and remarks. With a
    /// visit's row id the record is loaded to be changed; with the member's alone a new one is
    /// made. Saving sends it (VisitServices.SaveVisitAfterData) and closes the page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitAfterDetailPage : StandardButtonPage
    {
        private readonly string _RowId;
        private readonly string _MemberRowId;

        /// <summary>
        /// With no visit row id, OnShown loads nothing and saving sends a null RowId.
        /// </summary>
        public VisitAfterDetailPage(string ByMemberRowId) : this(null, ByMemberRowId)
        {
        }

        public VisitAfterDetailPage(string ByRowId, string ByMemberRowId)
        {
            InitializeComponent();

            _RowId = ByRowId;
            _MemberRowId = ByMemberRowId;
            DatePicker_VisitDate.Date = DateTime.Today;
            TimePicker_Begin.Time = DateTime.Now.TimeOfDay;
            TimePicker_End.Time = DateTime.Now.TimeOfDay;
        }

        protected override async void OnShown()
        {
            base.OnShown();
            if (string.IsNullOrEmpty(_RowId))
                return;

            ShowLoadingUI = true;
            try
            {
                // The same id goes into both RowId and VisitRowId.
                var Response = await VisitServices.GetVisitData(new VisitRequestViewModel { RowId = _RowId, VisitRowId = _RowId, MemberRowId = _MemberRowId });
                if (!await CheckAuthorization(Response, true))
                    return;
                var Data = Response.Data;
                // Without data the preset date and times stay.
                if (Data == null)
                    return;
                if (Data.BeginDatetime.HasValue)
                {
                    // The visit day is taken from the start time only; the end time's date is
                    // dropped because the page has a single date picker.
                    DatePicker_VisitDate.Date = Data.BeginDatetime.Value.Date;
                    TimePicker_Begin.Time = Data.BeginDatetime.Value.TimeOfDay;
                }
                if (Data.EndDatetime.HasValue)
                    TimePicker_End.Time = Data.EndDatetime.Value.TimeOfDay;
                Editor_Remarks.Text = Data.Remarks;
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
            // Both times fall on the same picked day, so a visit from 23:30 to 00:15 is rejected.
            if (TimePicker_End.Time < TimePicker_Begin.Time)
            {
                await ShowMessage("結束時間不可早於開始時間");
                return;
            }

            await SetLoadingVisibleAsync(true);
            try
            {
                // Date plus TimeSpan gives the moment: the picked day at 00:00 plus 09:30 becomes
                // 09:30 on that day.
                var Response = await VisitServices.SaveVisitAfterData(new VisitRequestViewModel
                {
                    RowId = _RowId,
                    VisitRowId = _RowId,
                    MemberRowId = _MemberRowId,
                    VisitBeginDateTime = DatePicker_VisitDate.Date + TimePicker_Begin.Time,
                    VisitEndDateTime = DatePicker_VisitDate.Date + TimePicker_End.Time,
                    Remarks = Editor_Remarks.Text
                });
                if (!await CheckAuthorization(Response, true))
                    return;
                if (Response.StatusCode != HttpStatusCode.OK)
                {
                    // The page stays open with its fields filled so the save can be tried again.
                    await ShowMessage("存檔失敗，請重新操作。");
                    return;
                }
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }
    }
}
