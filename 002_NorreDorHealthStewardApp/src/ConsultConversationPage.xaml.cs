/*
 * Shows one consultation thread as a paged message list and lets the user reply, rate the answer
 * or phone the institution. Each time the page appears, Initialize fetches the phone number and
 * the first page through GetPageData, marks the thread as read, and then SetUI enables controls by
 * role and by the existing score. LoadMore prepends older pages as the user scrolls back. Send and
 * Finish both validate, post through AddContent and raise Completed, then either pop the page when
 * a rating was given or append the new message through RefreshConversation. _ViewModel holds the
 * head id, page number, score and status that every service call reads or updates.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using System;
using System.Linq;
using System.Collections.ObjectModel;
using DralaTix.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConsultConversationPage : StandardButtonPage
    {
        /// <summary>
        /// Set from each successful GetPageData reply. LoadMore stops fetching once CurrentPage
        /// equals it.
        /// </summary>
        private int _TotalPageCount = 0;
        private ViewModels.ConsultConversationViewModel _ViewModel = null;
        /// <summary>
        /// Stops LoadMore from starting a fetch while another fetch, a send or a rating change is
        /// still in progress. The other handlers set it but do not check it.
        /// </summary>
        private bool _Loading = false;
        /// <summary>
        /// Filled by Initialize. It stays empty when the phone lookup fails, and OnConfirmClicked
        /// checks for that before dialling.
        /// </summary>
        private string _Phone = string.Empty;

        /// <summary>
        /// Raised after a post succeeds and before the page either pops or appends the new message.
        /// </summary>
        public event EventHandler Completed;

        /// <summary>
        /// A null RateScore on the head becomes 0, which the rest of the page treats as not yet
        /// rated. HeadRowId identifies the thread in every later service call.
        /// </summary>
        public ConsultConversationPage(ConsultHeadResponseViewModel ByHead)
        {
            InitializeComponent();
            _ViewModel = new ViewModels.ConsultConversationViewModel();
            _ViewModel.HeadRowId = ByHead.RowId;
            _ViewModel.CurrentPage = 1;
            _ViewModel.Score = ByHead.RateScore.HasValue ? ByHead.RateScore.Value : 0;
            _ViewModel.Status = ByHead.Status;
            this.BindingContext = _ViewModel;
            OuterRatingBar.ScoreChanged += OuterRatingBar_ScoreChanged;
            InnerRatingBar.ScoreChanged += InnerRatingBar_ScoreChanged;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Initialize is async void, so the page finishes appearing before any data arrives.
            // Because it runs on every appearance, the list is rebuilt from page 1 each time.
            this.Initialize();
        }

        private async void ListView_ConversationList_LoadMore(object sender, EventArgs e)
        {
            if (_Loading == true)
            {
                return;
            }

            // For example, with 3 total pages, CurrentPage reaches 3 after two loads and any
            // further load-more events return here.
            if (_TotalPageCount == _ViewModel.CurrentPage)
            {
                return;
            }

            try
            {
                this.ShowLoadingUI = true;
                _Loading = true;
                // Incremented before fetching because GetConversation reads the page number from
                // _ViewModel.
                _ViewModel.CurrentPage++;
                var PageData = await GetPageData();
                var BindingList = this.ListView_ConversationList.ItemsSource as ObservableCollection<ViewModels.ConsultMessageViewModel>;
                var First = PageData.FirstOrDefault();
                var Count = PageData.Count;
                for(var I=0; I < Count; I++)
                {
                    var Item = PageData[I];
                    BindingList.Insert(I, Item);
                }
                // Scrolls to the first inserted item so the view stays on the boundary between the
                // old and new pages.
                this.ListView_ConversationList.ScrollTo(First, ScrollToPosition.Start, true);
            }
            catch (System.Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                _Loading = false;
                this.ShowLoadingUI = false;
            }
        }

        private async void SendButton_Clicked(object sender, EventArgs e)
        {
            _Loading = true;
            this.ShowLoadingUI = true;
            try
            {
                if(IsContentValid(out string Message) == false)
                {
                    await this.ShowMessage(Message);
                    return;
                }

                var AddResponse = await AddContent();
                // A null result covers a closed thread, an empty post and a failed post.
                // RefreshConversation(null) then disables sending and rating and hides the alert
                // view.
                if (AddResponse == null)
                {
                    RefreshConversation(AddResponse);
                    return;
                }

                this.Completed?.Invoke(this, EventArgs.Empty);

                // A positive score means this post carried a rating, so the page closes instead of
                // showing the reply.
                if (this.OuterRatingBar.Score > 0)
                {
                    await this.Navigation.PopAsync();
                    return;
                }
                RefreshConversation(AddResponse);
            }
            catch (System.Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                _Loading = false;
                this.ShowLoadingUI = false;
            }
        }

        private async void OuterRatingBar_ScoreChanged(object sender, EventArgs e)
        {
            _Loading = true;
            this.ShowLoadingUI = true;
            try
            {
                // Mirrors the choice onto the inner bar and opens the alert view, where the user
                // either continues (clearing the score) or finishes (posting with the rating).
                this.InnerRatingBar.Score = this.OuterRatingBar.Score;

                this.ShowAlertView = true;
            }
            catch (System.Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                _Loading = false;
                this.ShowLoadingUI = false;
            }
        }

        private void ContinueButton_Clicked(object sender, EventArgs e)
        {
            // Resetting both bars to 0 means later Send or Finish posts carry text only, with no
            // RateScore.
            this.OuterRatingBar.Score = 0;
            this.InnerRatingBar.Score = 0;
            this.ShowAlertView = false;
        }

        /// <summary>
        /// Follows the same validate, post, notify, then pop or append path as SendButton_Clicked.
        /// </summary>
        private async void FinishButton_Clicked(object sender, EventArgs e)
        {
            _Loading = true;
            this.ShowLoadingUI = true;
            try
            {
                if (IsContentValid(out string Message) == false)
                {
                    await this.ShowMessage(Message);
                    return;
                }

                var AddResponse = await AddContent();
                if (AddResponse == null)
                {
                    RefreshConversation(AddResponse);
                    return;
                }

                this.Completed?.Invoke(this, EventArgs.Empty);
                if (this.OuterRatingBar.Score > 0)
                {
                    await this.Navigation.PopAsync();
                    return;
                }
                RefreshConversation(AddResponse);
            }
            catch (System.Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                _Loading = false;
                this.ShowLoadingUI = false;
            }
        }

        private async void InnerRatingBar_ScoreChanged(object sender, EventArgs e)
        {
            _Loading = true;
            this.ShowLoadingUI = true;
            try
            {
                // Copies the inner bar's score back so that AddContent and the checks, which read
                // only OuterRatingBar, see the chosen rating.
                this.OuterRatingBar.Score = this.InnerRatingBar.Score;
            }
            catch (System.Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                _Loading = false;
                this.ShowLoadingUI = false;
            }
        }

        private async void Initialize()
        {
            this.ShowLoadingUI = true;

            try
            {
                // The phone number is fetched before anything else. An empty result only affects
                // OnConfirmClicked later.
                _Phone = await GetPhone();
                _ViewModel.CurrentPage = 1;
                // The conversation fetch and the read marker run concurrently. SetReader is
                // awaited only after the list has been built.
                var GetConversationsTask = GetPageData();
                var SetReaderTask = Services.ConsultServices.SetReader(_ViewModel.HeadRowId);

                var BindingList = new ObservableCollection<ViewModels.ConsultMessageViewModel>();
                // Sorted ascending by CreateDateTime so the newest message is last, which is where
                // the list is scrolled.
                Globals.ToCollection(BindingList, (await GetConversationsTask).OrderBy(o => o.CreateDateTime));
                // Null when the thread has no messages.
                var LastItem = BindingList.LastOrDefault() as Object;

                await SetReaderTask;

                // Runs after GetPageData because that call refreshes Score and Status from the
                // server, and SetUI decides enablement from them.
                this.SetUI();

                this.ListView_ConversationList.ItemsSource = BindingList;
                this.ListView_ConversationList.ScrollTo(LastItem, ScrollToPosition.End, false);

                // The page's standard button becomes a call button. Its click arrives in
                // OnConfirmClicked.
                this.ButtonText = "諮詢專線";
                this.Button.ImageSource = SvgImages.Phone;
            }
            catch (System.Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }

        }

        /// <summary>
        /// A Score above 0 makes the thread read-only for text for every role, because the editor
        /// and send button are disabled. Role.None leaves the rating bars in whatever state they
        /// were in, while the default branch disables every input.
        /// </summary>
        private void SetUI()
        {
            var Role = App.CurrentUser.CurrentRole;
            this.OuterRatingBar.Score = _ViewModel.Score;
            this.InnerRatingBar.Score = _ViewModel.Score;
            this.ContentEditor.IsEnabled = _ViewModel.Score <= 0;
            this.SendButton.IsEnabled = _ViewModel.Score <= 0;

            this.OuterRatingBar.ScoreChanged += InnerRatingBar_ScoreChanged;

            switch (Role)
            {
                // The member who asked (the app's member roles stand with Pharmacy) can rate only
                // while the consultation is neither marked Rated nor already scored.
                case Role.Pharmacy:
                case Role.Personal:
                case Role.Caregiver:
                case Role.Member:
                    this.OuterRatingBar.IsEnabled = (_ViewModel.Status != ConsultStatus.Rated && _ViewModel.Score <= 0);
                    this.InnerRatingBar.IsEnabled = (_ViewModel.Status != ConsultStatus.Rated && _ViewModel.Score <= 0);
                    break;
                // The staff who answer (the app's staff roles stand with Doctor) send, never rate.
                case Role.Doctor:
                case Role.Institution:
                case Role.LongTermCarer:
                case Role.Family:
                case Role.HospitalNurse:
                case Role.HospitalNurseHead:
                case Role.EvrivexLongTermCare:
                    this.OuterRatingBar.IsEnabled = false;
                    this.InnerRatingBar.IsEnabled = false;
                    break;
                case Role.None:
                    break;
                case Role.Wellness:
                case Role.Health:
                case Role.QA:
                case Role.Device:
                case Role.App:
                default:
                    this.OuterRatingBar.IsEnabled = false;
                    this.InnerRatingBar.IsEnabled = false;
                    this.SendButton.IsEnabled = false;
                    this.ContentEditor.IsEnabled = false;
                    break;
            }
        }

        /// <summary>
        /// Only Pharmacy maps to its own response type; every other role, including None, maps to
        /// Doctor.
        /// </summary>
        private ResponseType GetResponseType()
        {
            if (App.CurrentUser.CurrentRole == Role.Pharmacy)
            {
                return ResponseType.Pharmacy;
            }
            else
            {
                return ResponseType.Doctor;
            }
        }

        /// <summary>
        /// Valid when there is text or a non-zero rating. For example, empty text with score 4
        /// passes and posts a rating-only message. Messages are appended with newlines so further
        /// checks can accumulate.
        /// </summary>
        private bool IsContentValid(out string Message)
        {
            bool Result = true;
            Message = string.Empty;

            if(string.IsNullOrEmpty(this.ContentEditor.Text) && this.OuterRatingBar.Score == 0)
            {
                Message += "內容不可空白\n";
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Data.Item1 is the total page count and Item2 holds the head and the message bodies. A
        /// non-OK reply returns an empty list and leaves Score, Status and _TotalPageCount
        /// unchanged.
        /// </summary>
        private async System.Threading.Tasks.Task<ObservableCollection<ViewModels.ConsultMessageViewModel>> GetPageData()
        {
            var GetResponse = await Services.ConsultServices.GetConversation(_ViewModel);
            var Result = new ObservableCollection<ViewModels.ConsultMessageViewModel>();

            if (GetResponse.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return Result;
            }

            _ViewModel.Score = GetResponse.Data.Item2.Head.RateScore.HasValue ? GetResponse.Data.Item2.Head.RateScore.Value : 0;
            _ViewModel.Status = GetResponse.Data.Item2.Head.Status;
            // Reassigning the same view model pushes the refreshed score and status to the
            // bindings.
            this.BindingContext = _ViewModel;

            _TotalPageCount = GetResponse.Data.Item1;
            GetResponse.Data.Item2.Bodys.ForEach(o =>
            {
                var Message = new ViewModels.ConsultMessageViewModel();
                Message.CopyFromObject(o);
                Result.Add(Message);
            });
            return Result;
        }

        /// <summary>
        /// Returns null for a closed thread, for nothing to send, or for a non-OK reply, in which
        /// case it shows a failure message first. The editor is cleared only after a successful
        /// post.
        /// </summary>
        private async System.Threading.Tasks.Task<ViewModels.ConsultMessageViewModel> AddContent()
        {
            if (_ViewModel.Status == ConsultStatus.Closed)
            {
                return null;
            }

            if (string.IsNullOrEmpty(this.ContentEditor.Text) && this.OuterRatingBar.Score == 0)
            {
                return null;
            }

            var ConversationEntity = new ConsultConversationRequestViewModel();
            ConversationEntity.Content = this.ContentEditor.Text;
            ConversationEntity.HeadRowId = _ViewModel.HeadRowId;
            // RateScore is sent only for a positive score, cast to short, so a text-only post
            // carries no rating.
            if (this.OuterRatingBar.Score > 0)
            {
                ConversationEntity.RateScore = (short)this.OuterRatingBar.Score;
            }

            var Response = await Services.ConsultServices.AddConsultContent(ConversationEntity);
            if(Response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                await this.ShowMessage("發送失敗");
                return null;
            }
            this.ContentEditor.Text = string.Empty;

            ViewModels.ConsultMessageViewModel Addition = null;
            // A successful reply with no data and no rating also yields null, which the callers
            // treat like a failure.
            if (Response.Data != null)
            {
                Addition = new ViewModels.ConsultMessageViewModel();
                Addition.CopyFromObject(Response.Data);
            }
            else if (ConversationEntity.RateScore > 0)
            {
                // A rating sent without text is answered with no message, yet it succeeded.
                Addition = new ViewModels.ConsultMessageViewModel();
            }
            return Addition;
        }

        /// <summary>
        /// A null body locks the sending and rating controls. Otherwise the body is copied into a
        /// fresh item flagged IsSelfMessage so the list shows it as the user's own, then appended
        /// at the end and scrolled into view.
        /// </summary>
        private void RefreshConversation(ViewModels.ConsultMessageViewModel ByBody)
        {
            if(ByBody == null)
            {
                this.SendButton.IsEnabled = false;
                this.OuterRatingBar.IsEnabled = false;
                this.ShowAlertView = false;
                return;
            }
            var BindingList = this.ListView_ConversationList.ItemsSource as ObservableCollection<ViewModels.ConsultMessageViewModel>;
            var NewItem = new ViewModels.ConsultMessageViewModel();
            NewItem.CopyFromObject(ByBody);
            NewItem.IsSelfMessage = true;
            BindingList.Add(NewItem);
            this.ListView_ConversationList.ScrollTo(NewItem, ScrollToPosition.End, false);
        }

        /// <summary>
        /// Returns an empty string on any non-OK reply, never null from that branch.
        /// </summary>
        private async System.Threading.Tasks.Task<string> GetPhone()
        {
            var Response = await Services.ConsultServices.GetPhone();

            if(Response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return string.Empty;
            }

            return Response.Data;
        }

        #region Overrides
        /// <summary>
        /// An empty number shows a message and stops before the dialer. Failures to open the dialer
        /// are logged and shown to the user.
        /// </summary>
        protected override async void OnConfirmClicked(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(_Phone) == true)
            {
                await this.ShowMessage("查無院所電話");
                return;
            }

            try
            {
                this.ShowLoadingUI = true;
                PhoneDialer.Open(_Phone);
            }
            catch (System.Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }
        #endregion
    }
}
