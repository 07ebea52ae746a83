/*
 * Sends one message to the guardians of a single care group's members and lists what was sent
 * before. Every server call takes its payload from CreateRequest, which reads the editor's current
 * text. So the member count, phrase list, history, new phrase and send all see the same group and
 * whatever is typed at that moment. Showing the page loads the count, then the phrases, then the
 * history. Each response passes CheckAuthorization before its data is used.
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
    /// A text message to the guardians of a care group's members: how many will get it, the
    /// message (typed, or taken from the common phrases, to which it can be added), and what was
    /// sent before.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendGuardianMessagePage : StandardButtonPage
    {
        /// <summary>
        /// The one group this page serves. The constructor sets it and every request carries it.
        /// </summary>
        private readonly string _GroupRowId;

        public SendGuardianMessagePage(string ByGroupRowId)
        {
            InitializeComponent();

            _GroupRowId = ByGroupRowId;
        }

        private SendGuardianMessageRequestViewModel CreateRequest()
        {
            // A fresh request is built on every call. Both page numbers are fixed at 1, so the
            // history shown is always its first page.
            return new SendGuardianMessageRequestViewModel
            {
                GroupMasterRowIds = new List<string> { _GroupRowId },
                MessageContent = Editor_Content.Text,
                HistoryCurrentPage = 1,
                GroupCurrentPage = 1
            };
        }

        protected override async void OnShown()
        {
            base.OnShown();

            ShowLoadingUI = true;
            try
            {
                var CountResponse = await MemberServices.GetMemberMessageCount(CreateRequest());
                // If the count response fails the check, phrases and history are not loaded at
                // all.
                if (!await CheckAuthorization(CountResponse, true))
                    return;
                Label_MemberCount.Text = $"收訊會員：{CountResponse.Data} 人";

                await LoadPhrases();
                await LoadHistory();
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

        private async Task LoadPhrases()
        {
            var Response = await MemberServices.GetMemberMessagePhrase();
            // When the check fails, the picker keeps whatever list it had.
            if (await CheckAuthorization(Response, true))
                Picker_Phrase.ItemsSource = Response.Data;
        }

        private async Task LoadHistory()
        {
            var Response = await MemberServices.GetGuardianMessageHistory(CreateRequest());
            if (await CheckAuthorization(Response, true))
                listView_History.ItemsSource = Response.Data;
        }

        void Picker_Phrase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a phrase replaces the editor text rather than adding to it. A null
            // selection leaves the text alone.
            if (Picker_Phrase.SelectedItem != null)
                Editor_Content.Text = (string)Picker_Phrase.SelectedItem;
        }

        async void Button_AddPhrase_Clicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Editor_Content.Text))
            {
                await ShowMessage("請輸入訊息內容");
                return;
            }
            try
            {
                // The typed text goes in the request's message content and is saved as a new
                // phrase. No loading overlay is shown for this call.
                var Response = await MemberServices.AddMemberMessagePhrase(CreateRequest());
                if (!await CheckAuthorization(Response, true))
                    return;
                if (Response.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage("執行失敗");
                    return;
                }
                // Reloading the phrases is what makes the new phrase appear in the picker.
                await LoadPhrases();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
        }

        protected override async Task DoWork()
        {
            if (string.IsNullOrWhiteSpace(Editor_Content.Text))
            {
                await ShowMessage("請輸入訊息內容");
                return;
            }
            await SetLoadingVisibleAsync(true);
            try
            {
                // Any status other than OK counts as a failed send, even after the authorization
                // check has passed.
                var Response = await MemberServices.SendMemberMessage(CreateRequest());
                if (!await CheckAuthorization(Response, true))
                    return;
                if (Response.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage("發送失敗，請重新操作");
                    return;
                }
                // The editor is cleared before the history reload, so that reload's request
                // carries empty message text. The success message comes only after the new history
                // is in place.
                Editor_Content.Text = string.Empty;
                await LoadHistory();
                await ShowMessage("發送成功");
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // Runs on every exit, including the early returns above.
                await SetLoadingVisibleAsync(false);
            }
        }
    }
}
