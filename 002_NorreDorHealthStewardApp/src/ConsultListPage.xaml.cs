/*
 * Lists consultations a page at a time, filtered by _Condition, whose CurrentPage field drives the
 * paging. LoadData resets the list to page 1 and replaces the shown collection. The LoadMore
 * handler fetches the next page and appends it, stopping at the TotalPageCount from the last
 * answer. Both use LoadPageData, which returns null for any answer that is not OK. Closing the add
 * page or a conversation raises an event that reloads the list from page 1. GoTo opens one
 * consultation by RowId without going through the list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The consultations (線上諮詢), newest first, a page at a time: a member's own questions, or
    /// for staff those the condition names (status, member). Tapping one opens its conversation;
    /// a member asks a new question with the add button.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConsultListPage : StandardPage
    {
        /// <summary>
        /// The caller's condition object is kept as it is. This page changes its CurrentPage as it
        /// loads pages.
        /// </summary>
        private readonly ConsultHeadListRequestViewModel _Condition;
        /// <summary>
        /// The page count from the latest OK answer. LoadMore stops once CurrentPage reaches it.
        /// </summary>
        private int _TotalPageCount;
        /// <summary>
        /// Set while a next page is loading, so further appearance events do not start a second,
        /// overlapping request.
        /// </summary>
        private bool _Loading;

        public ConsultListPage() : this(new ConsultHeadListRequestViewModel())
        {
        }

        public ConsultListPage(ConsultHeadListRequestViewModel ByCondition)
        {
            InitializeComponent();
            _Condition = ByCondition;
            // Users in an admin group get no add button. Only other roles can ask a new question.
            ShowAddButton = !Commons.IsInAdminGroup(App.CurrentUser.CurrentRole);
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await LoadData();
        }

        /// <summary>
        /// Opens the conversation of the consultation with that RowId (a push notice's).
        /// </summary>
        public async void GoTo(string ByRowId)
        {
            ShowLoadingUI = true;
            try
            {
                var DataResponse = await ConsultServices.GetConsultHead(ByRowId);
                if (!await CheckAuthorization(DataResponse))
                    return;
                // A missing head is treated like a status that is not OK.
                if (DataResponse.StatusCode != HttpStatusCode.OK || DataResponse.Data == null)
                {
                    await ShowMessage("查無此諮詢");
                    return;
                }
                OpenConversation(DataResponse.Data);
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

        protected override async void DoAdd()
        {
            var Page = new ConsultAddPage();
            Page.AddComplete += async (sender, e) => await LoadData();
            await Navigation.PushAsync(Page);
        }

        /// <summary>
        /// Shows the first page again.
        /// </summary>
        private async Task LoadData()
        {
            ShowLoadingUI = true;
            try
            {
                // Every reload starts again from page 1, so a question or reply just added shows
                // up among the newest.
                _Condition.CurrentPage = 1;
                var Heads = await LoadPageData();
                // Null means the answer was not OK and has already been handled by the
                // authorization check or a message. The list currently shown is left as it is.
                if (Heads == null)
                    return;
                // The collection is replaced, not refilled. LoadMore later casts ItemsSource back
                // to ObservableCollection in order to append to it.
                ListView_Heads.ItemsSource = Heads;
                Label_NoData.IsVisible = Heads.Count == 0;
                ListView_Heads.IsVisible = Heads.Count > 0;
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

        /// <summary>
        /// The page _Condition asks for; null when the answer is not OK.
        /// </summary>
        private async Task<ObservableCollection<ConsultHeadViewModel>> LoadPageData()
        {
            var DataResponse = await ConsultServices.GetConsultHeadList(_Condition);
            if (!await CheckAuthorization(DataResponse))
                return null;
            if (DataResponse.StatusCode != HttpStatusCode.OK || DataResponse.Data == null)
            {
                await ShowMessage(DataResponse.Message);
                return null;
            }
            // Stored before the list is built, so LoadMore knows where to stop.
            _TotalPageCount = DataResponse.Data.TotalPageCount;
            // A null List becomes an empty one, so LoadData shows Label_NoData. Each head is
            // copied into a ConsultHeadViewModel for display.
            return (DataResponse.Data.List ?? new System.Collections.Generic.List<ConsultHeadResponseViewModel>()).Select(Head =>
            {
                var ViewModel = new ConsultHeadViewModel();
                ViewModel.CopyFromObject(Head);
                return ViewModel;
            }).ToCollection();
        }

        private async void ListView_Heads_LoadMore(object sender, ItemVisibilityEventArgs e)
        {
            // For example, with CurrentPage 2 and _TotalPageCount 3, page 3 is loaded. After that,
            // 3 >= 3 stops further loads.
            if (_Loading || _Condition.CurrentPage >= _TotalPageCount)
                return;
            _Loading = true;
            ShowLoadingUI = true;
            try
            {
                _Condition.CurrentPage++;
                var Heads = await LoadPageData();
                if (Heads == null)
                {
                    // CurrentPage steps back after a failed page, so the next load asks for the
                    // same page again.
                    _Condition.CurrentPage--;
                    return;
                }
                var List = ListView_Heads.ItemsSource as ObservableCollection<ConsultHeadViewModel>;
                foreach (var Head in Heads)
                    List.Add(Head);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
            }
            finally
            {
                _Loading = false;
                ShowLoadingUI = false;
            }
        }

        private void ListView_Heads_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clears the selection, so the tapped row does not stay highlighted.
            ListView_Heads.SelectedItem = null;
            var Head = e.Item as ConsultHeadViewModel;
            if (Head != null)
                OpenConversation(Head);
        }

        /// <summary>
        /// The list is shown again once the conversation got a message or a rating.
        /// </summary>
        private async void OpenConversation(ConsultHeadResponseViewModel ByHead)
        {
            var Page = new ConsultConversationPage(ByHead);
            // A message or a rating in the conversation reloads this list from page 1.
            Page.Completed += async (sender, e) => await LoadData();
            await Navigation.PushAsync(Page);
        }
    }
}
