/*
 * Lists the members waiting to be matched, filtered by address area, and lets staff match or
 * unmatch one by tapping it. LoadData fetches the list with the shared _Request, fills the area
 * picker once and rebinds the list. The search button writes the picked area into _Request before
 * reloading. A tap calls the match or cancel service and reloads on an OK status. Each load and
 * action passes CheckAuthorization first, and errors are logged and shown instead of thrown.
 */
using System;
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
    /// The care-member applicants put up for matching (併案), by area. Tapping one takes the member
    /// on (DoMatchMember), or, once matched, undoes the match (CancelMatchMember).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MatchMemberListPage : StandardPage
    {
        /// <summary>
        /// The one request object that every load sends. CurrentPage is set to 1 and nothing here
        /// changes it, so each load asks for that page, with whatever AddressArea the search button
        /// last stored.
        /// </summary>
        private readonly NotMatchedListRequestViewModel _Request = new NotMatchedListRequestViewModel { CurrentPage = 1 };

        public MatchMemberListPage()
        {
            InitializeComponent();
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
                var Response = await MatchServices.GetMatchMemberList(_Request);
                // When the authorization check fails the method returns early, and the finally
                // block still hides the loading indicator.
                if (!await CheckAuthorization(Response, true))
                    return;
                // With no data, the current list and picker stay as they were.
                if (Response.Data == null)
                    return;
                // The area list is bound only on the first load that brings data, so a filtered
                // reload does not replace the list the user is picking from.
                if (Picker_Area.ItemsSource == null)
                    Picker_Area.ItemsSource = Response.Data.AreaList;
                // A null MatchList becomes an empty list, so the view clears instead of failing.
                // Each response item is copied into a MatchMemberViewModel for binding.
                listView_Member.ItemsSource = (Response.Data.MatchList ?? Enumerable.Empty<MatchMemberResponseViewModel>()).Select(x =>
                {
                    var Item = new MatchMemberViewModel();
                    Item.CopyFromObject(x);
                    return Item;
                }).ToList();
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

        async void Button_Search_Clicked(object sender, EventArgs e)
        {
            // A null or non-string selection gives a null area, which sends the request
            // unfiltered; ApplyFilter follows whether an area is set.
            _Request.AddressArea = Picker_Area.SelectedItem as string;
            ApplyFilter = !string.IsNullOrEmpty(_Request.AddressArea);
            ShowFilterView = false;
            await LoadData();
        }

        async void ListView_Member_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var Member = e.Item as MatchMemberViewModel;
            if (Member == null)
                return;

            try
            {
                DralaTix.Net.DataResponse Response;
                // No match time means the member is not matched yet, so the tap matches; otherwise
                // it cancels the match. Declining the prompt returns before any service call.
                if (Member.TransformMatchDateTime == null)
                {
                    if (!await ShowConfirm($"確定要媒合{Member.Name}嗎？", "確定", "取消"))
                        return;
                    Response = await MatchServices.DoMatchMember(Member.RowId);
                }
                else
                {
                    if (!await ShowConfirm($"確定要取消{Member.Name}的媒合嗎？", "確定", "取消"))
                        return;
                    Response = await MatchServices.CancelMatchMember(Member.RowId);
                }
                if (!await CheckAuthorization(Response, true))
                    return;
                // A failed call shows a message and skips the reload, leaving the list as it was.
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
