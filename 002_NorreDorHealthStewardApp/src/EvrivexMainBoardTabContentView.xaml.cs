/*
 * Tab content shown on the home page that loads the main-board statistics, binds them to its count
 * blocks, and opens a detail page when a block is tapped. RefreshData runs LoadData, which fetches
 * the data, passes the response through the home page's authorization check, then sets the binding
 * context and fills in the followed-rate block. The host page, kept by the base class, supplies
 * the loading indicator, error messages and navigation.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

using NorreDor.HealthStewardApp.Services;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EvrivexMainBoardTabContentView : TabContentView
    {
        public EvrivexMainBoardTabContentView(HomePage ByPage) : base(ByPage)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refresh is a full reload, so each call issues a new request.
        /// </summary>
        public override async Task RefreshData()
        {
            await LoadData();
        }

        async Task LoadData()
        {
            // The finally block turns the indicator off again, so it clears on the authorization
            // early return, on a non-OK status and on an exception.
            HomePage.ShowLoadingUI = true;

            try
            {
                var DataResponse = await MainBoardServices.GetZalmetraMainBoardData();

                if (!await HomePage.CheckAuthorization(DataResponse, true))
                {
                    return;
                }

                // Any other status leaves the previous binding context and rate in place and shows
                // no message.
                if(DataResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var ResponseModel = DataResponse.Data;

                    // The count blocks in the layout read their values from this response object.
                    BindingContext = DataResponse.Data;

                    // A member count of zero or less falls back to 1 to avoid dividing by zero, so
                    // the rate becomes FollowedCount times 100.
                    int TotalMemberCount = 1;
                    if (ResponseModel.AppMemberCount > 0)
                    {
                        TotalMemberCount = ResponseModel.AppMemberCount;
                    }

                    // The double cast keeps the division from truncating: 3 followed out of 8
                    // members gives 0.375 × 100 = 37.5, shown as "37.5".
                    var FollowedRate = Math.Round((double)ResponseModel.FollowedCount / TotalMemberCount * 100, 2);
                    BlockCountView_FollowedRate.DataCount = FollowedRate.ToString();
                }
            }
            catch (Exception e)
            {
                // The exception is logged first and then reported to the user through the host
                // page.
                Logs.LogOfExceptionAsync(e, false);

                await HomePage.ShowErrorMessage(e);
            }
            finally
            {
                HomePage.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// One shared tap handler serves every count block; it matches the sender against each
        /// named block to choose the page to push.
        /// </summary>
        async void OnBlockCountViewTapped(object sender, EventArgs e)
        {
            if (HomePage == null)
            {
                return;
            }

            if (sender.Equals(BlockCountView_NewMemberCount))
            {
                var Child = new EvrivexMemberListPage();

                await HomePage.Navigation.PushAsync(Child);
            }
            else if(sender.Equals(BlockCountView_TotalMemberCount) || sender.Equals(BlockCountView_AppMemberCount))
            {
                var Child = new MemberStatisticsPage();

                await HomePage.Navigation.PushAsync(Child);
            }
            else if (sender.Equals(BlockCountView_TotalQuestionCount) || sender.Equals(BlockCountView_RatingCount) || sender.Equals(BlockCountView_SatisfactionScore))
            {
                var Child = new SatisfactionStatisticsPage();

                await HomePage.Navigation.PushAsync(Child);
            }
            else if (sender.Equals(BlockCountView_HospitalChangeCount))
            {
                var Child = new MemberCareApplyTransListPage();

                await HomePage.Navigation.PushAsync(Child);
            }
            else if(sender.Equals(BlockCountView_StationAbnormalCount))
            {
                var Child = new HealthStationAbnormalListPage();

                await HomePage.Navigation.PushAsync(Child);
            }
            else if (sender.Equals(BlockCountView_MeasureCount) || sender.Equals(BlockCountView_ResourceOpenCount) || sender.Equals(BlockCountView_NoVisitCount) || sender.Equals(BlockCountView_VisitedCount) || sender.Equals(BlockCountView_FollowCount)
                     || sender.Equals(BlockCountView_FollowedCount) || sender.Equals(BlockCountView_FollowedRate))
            {
                var Child = new UsageRateStatisticsPage();

                await HomePage.Navigation.PushAsync(Child);
            }
            else if (sender.Equals(BlockCountView_ApplyingCareMemberCount))
            {
                var Child = new ApplyingCareMemberListPage();

                await HomePage.Navigation.PushAsync(Child);
            }
            else
            {
                // Any block with no matching branch shows the not-implemented message.
                await HomePage.ShowFunctionNotImplementMessage();
            }
        } 
    }
}
