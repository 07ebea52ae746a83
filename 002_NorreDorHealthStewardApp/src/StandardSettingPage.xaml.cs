/*
 * Lists one member's standard-value settings fetched from the web API and lets the user add one.
 * OnShown calls LoadData once, and LoadData rebuilds StackLayout_Items from the response, one item
 * view per setting group. Each item view's ReLoadedData event and the add page's AddCompleted
 * event both call LoadData again, so after any change the list is fetched and built whole, not
 * patched row by row.
 */
using System;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// A member's personal standard values, one StandardSettingItemContentView a measure type
    /// (each row can be switched on or off, or removed there). The add button asks for the kind of
    /// setting and opens StandardSettingAddPage for the member; the list reloads after an add or a
    /// removal.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StandardSettingPage : StandardPage
    {
        private const string LimitValueText = "量測標準值";
        private const string DayAfterNoticeText = "每日提醒";

        private readonly string _MemberRowId;

        public StandardSettingPage(string ByMemberRowId)
        {
            InitializeComponent();

            _MemberRowId = ByMemberRowId;
            ShowAddButton = true;
        }

        /// <summary>
        /// Runs only on the first appearance (StandardPage guards it), so coming back from the add
        /// page does not reload by itself; the AddCompleted handler does that.
        /// </summary>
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
                var Response = await StandardSettingServices.GetMemberStandardSettingData(_MemberRowId);
                // On an expired login, CheckAuthorization has already shown its message and opened
                // the login page, so the rows are left untouched; the finally block still hides
                // the loading view.
                if (!await CheckAuthorization(Response, true))
                    return;

                // The rows are cleared before the null check, so a reply with no data shows an
                // empty list rather than the previous rows.
                StackLayout_Items.Children.Clear();
                if (Response.Data == null)
                    return;
                foreach (MemberStandardSettingResponseViewModel LoopItem in Response.Data)
                {
                    var View = new StandardSettingItemContentView { BindingContext = LoopItem, _StandardSettingPage = this };
                    View.ItemsSource = LoopItem.StandardItemList;
                    View.SetImageSource();
                    // Each rebuild makes new views with new handlers; the old views and their
                    // handlers leave the layout on the next Clear.
                    View.ReLoadedData += async (sender, e) => await LoadData();
                    StackLayout_Items.Children.Add(View);
                }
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

        protected override async void DoAdd()
        {
            // Cancel or a tap outside the sheet gives neither of the two texts, so the final else
            // ends the method with no page opened.
            var Choice = await DisplayActionSheet("新增標準值設定", "取消", null, LimitValueText, DayAfterNoticeText);
            StandardSettingSourceType SourceType;
            if (Choice == LimitValueText)
                SourceType = StandardSettingSourceType.LimitValue;
            else if (Choice == DayAfterNoticeText)
                SourceType = StandardSettingSourceType.DayAfterNotice;
            else
                return;

            // IsMemberLink is true for every add started from this page; SourceType carries the
            // choice made in the sheet above.
            var Page = new StandardSettingAddPage(new StandardSettingAddRequestViewModel
            {
                MemberRowId = _MemberRowId,
                IsMemberLink = true,
                SourceType = SourceType
            });
            Page.AddCompleted += async (sender, e) => await LoadData();
            await Navigation.PushAsync(Page);
        }
    }
}
