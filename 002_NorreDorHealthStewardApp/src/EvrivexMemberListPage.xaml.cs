/*
 * Fetches from CareMemberServices the members whose validate status is None and wraps each in a
 * row type whose StatusText looks up the administrator's decision in one shared status-to-text
 * map. OnShown loads the list. A tap offers the non-None texts from that same map, maps the chosen
 * text back to its status and sends it, and on an OK reply loads the list again. The map is
 * therefore both the display table and the source of the choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// The citizen-card members newly applied for, with what the administrator decided. Tapping a
    /// member sets the decision (開通, 不開通, 已歿) on the server and reloads the list.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EvrivexMemberListPage : StandardPage
    {
        /// <summary>
        /// The action sheet's buttons follow this dictionary's enumeration. Each text must be
        /// unique because a chosen text is mapped back to its key. An AdministratorStatus outside
        /// these four keys makes StatusText throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<MemberCareValidateResultStatus, string> StatusTexts = new Dictionary<MemberCareValidateResultStatus, string>
        {
            { MemberCareValidateResultStatus.None, "待審核" },
            { MemberCareValidateResultStatus.SetUp, "開通" },
            { MemberCareValidateResultStatus.NotSetUp, "不開通" },
            { MemberCareValidateResultStatus.Death, "已歿" },
        };

        /// <summary>
        /// A row: the member and the text of the administrator's decision.
        /// </summary>
        public class ItemViewModel : EvrivexMemberListViewModel
        {
            public string StatusText { get { return StatusTexts[AdministratorStatus]; } }
        }

        public EvrivexMemberListPage()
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
                var Response = await CareMemberServices.GetEvrivexMemberList(MemberCareValidateStatus.None);
                if (!await CheckAuthorization(Response, true))
                    return;
                // A null Data gives an empty list instead of leaving the old rows. Each server
                // item goes through CopyFromObject into a new ItemViewModel, which is the type the
                // list binds to.
                listView_Member.ItemsSource = (Response.Data ?? new List<EvrivexMemberListViewModel>()).Select(x =>
                {
                    var Item = new ItemViewModel();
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

        async void ListView_Member_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var Member = e.Item as ItemViewModel;
            if (Member == null)
                return;

            // With the four entries, Choices holds SetUp, NotSetUp and Death, so the sheet shows
            // 開通, 不開通 and 已歿 beside the 取消 button.
            var Choices = StatusTexts.Where(x => x.Key != MemberCareValidateResultStatus.None).ToList();
            var Choice = await DisplayActionSheet(Member.MemberName, "取消", null, Choices.Select(x => x.Value).ToArray());
            // Choosing 取消 or dismissing the sheet gives a value outside the offered texts, so
            // nothing is sent.
            if (!Choices.Any(x => x.Value == Choice))
                return;

            try
            {
                var Response = await CareMemberServices.UpdateAdministratorStatus(Member.RowId, Choices.First(x => x.Value == Choice).Key);
                if (!await CheckAuthorization(Response, true))
                    return;
                // A reply that passes the authorization check but is not 200 OK shows 執行失敗 and
                // keeps the current rows unchanged.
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
