/*
 * Loads one member's alerts and then their handling history from HospitalService, stopping at the
 * first response whose sign-in check fails. It loads on each showing. Tapping an alert fetches the
 * phrase list, lets the user pick one from an action sheet, and sends that phrase as the alert's
 * handling record with status 1. An OK answer then reloads both lists so the change shows. Errors
 * in either path are logged and shown, not rethrown.
 */
using System;
using System.Collections.Generic;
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
    /// One member's health alerts and how they were handled. Tapping an alert handles it with one
    /// of the base phrases (處理狀況), which the server records; both lists then reload.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberReminderDetailPage : StandardPage
    {
        /// <summary>
        /// The member whose alerts are shown; set once in the constructor and sent in every
        /// request.
        /// </summary>
        private readonly string _MemberRowId;

        public MemberReminderDetailPage(string ByMemberRowId)
        {
            InitializeComponent();

            _MemberRowId = ByMemberRowId;
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await LoadData();
        }

        private async Task LoadData()
        {
            ShowLoadingUI = true;
            try
            {
                var Request = new HealthReminderRequestViewModel { MemberRowId = _MemberRowId };
                // The service answers an expired sign-in with null.
                var Response = await HospitalService.GetReminderDetailData(Request);
                // The null test comes first so CheckAuthorization never receives a null response;
                // a failed check leaves both lists as they were.
                if (Response == null || !await CheckAuthorization(Response, true))
                    return;
                listView_Reminder.ItemsSource = Response.Data;

                var HistoryResponse = await HospitalService.GetReminderHandleHistory(Request);
                // If this check fails, the alerts list set above stays while the history keeps its
                // earlier contents.
                if (!await CheckAuthorization(HistoryResponse, true))
                    return;
                listView_History.ItemsSource = HistoryResponse.Data;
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
            var Reminder = e.Item as HealthReminderDetailViewModel;
            if (Reminder == null)
                return;

            try
            {
                var PhraseResponse = await HospitalService.GetBascPhraseMaster();
                if (!await CheckAuthorization(PhraseResponse, true))
                    return;
                // A missing list becomes empty, so the sheet then offers only 取消.
                var Phrases = PhraseResponse.Data ?? new List<string>();
                var Choice = await DisplayActionSheet("處理狀況", "取消", null, Phrases.ToArray());
                // Only a choice that is one of the fetched phrases goes on; cancelling or
                // dismissing the sheet yields 取消 or null and ends here without a request.
                if (string.IsNullOrEmpty(Choice) || !Phrases.Contains(Choice))
                    return;

                // One alert of one member is sent, each wrapped in a one-item list; Content
                // carries the chosen phrase.
                var Response = await HospitalService.UpadteReminderData(new HealthReminderUpdateViewModel
                {
                    MemberSeqs = new List<long> { Reminder.MemberSeq },
                    ReminderBodySeqs = new List<long> { Reminder.AlarmSeq },
                    status = 1,
                    Content = Choice
                });
                if (!await CheckAuthorization(Response, true))
                    return;
                // Any status other than OK counts as failure, and the lists are not reloaded.
                if (Response.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage("執行失敗");
                    return;
                }
                await LoadData();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
        }
    }
}
