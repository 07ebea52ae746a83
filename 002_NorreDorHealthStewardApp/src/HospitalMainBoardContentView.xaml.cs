/*
 * Shows a hospital dashboard tab. On refresh it clears its binding, fetches index data from the
 * hospital service, checks authorization through the owning home page, and binds the returned data
 * for the XAML to display. Tapping a count block maps that block to a count type and pushes the
 * matching list page. Three other tap handlers push fixed pages. The parameterless constructor
 * passes no page to the base and skips Initialize.
 */
using System;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HospitalMainBoardContentView : TabContentView
    {
        public HospitalMainBoardContentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the owning page to the base class; LoadData later reaches it through HomePage for
        /// the authorization check and error display.
        /// </summary>
        public HospitalMainBoardContentView(HomePage ByPage)
            : base(ByPage)
        {
            InitializeComponent();
            this.Initialize();
        }

        public void Initialize()
        {
        }

        public override async Task RefreshData()
        {
            await LoadData();
        }

        async Task LoadData()
        {
            HospitalIndexResponeViewModel SiteInfo;

            try
            {
                // Clearing the binding first means a failed or unauthorized load leaves the view
                // unbound instead of showing counts from the previous refresh.
                this.BindingContext = null;
                SiteInfo = null;
                DataResponse<HospitalIndexResponeViewModel> DataResponse;

                DataResponse = await HospitalService.GetIndexData();
                // If the check does not pass, the method returns here and the binding context
                // stays null.
                if (!await this.HomePage.CheckAuthorization(DataResponse, true)) return;

                SiteInfo = DataResponse.Data;
                this.BindingContext = SiteInfo;
            }
            catch (System.Exception ex)
            {
                // The logging task is discarded rather than awaited, so the error message is shown
                // without waiting for the log write.
                _ = ex.LogOfExceptionAsync();
                await this.HomePage.ShowErrorMessage(ex);
            }
        }

        async void ButtonClick_OnTapped(object sender, System.EventArgs e)
        {
            // The cast assumes this handler is attached only to BlockCountView elements.
            BlockCountView BlockCountView = sender as BlockCountView;
            HospitalInexCountType CountType;

            // Starts at zero so that a sender matching none of the blocks reaches the switch with
            // this default value.
            CountType = 0;

            // Matches by comparing the sender against the named XAML elements. Block names and
            // count types do not always line up: NewMemberCount maps to NewCareMemberCount, and
            // AdditionalMemberCount maps to MemberNeedComplete.
            if (BlockCountView.Equals(this.RedCount))
            { CountType = HospitalInexCountType.RedCount; }
            else if (BlockCountView.Equals(this.YellowCount))
            { CountType = HospitalInexCountType.YellowCount; }
            else if (BlockCountView.Equals(this.BlueCount))
            { CountType = HospitalInexCountType.BlueCount; }
            else if (BlockCountView.Equals(this.ExpireCount))
            { CountType = HospitalInexCountType.ExpireCount; }
            else if (BlockCountView.Equals(this.ExpiringCount))
            { CountType = HospitalInexCountType.ExpiringCount; }
            else if (BlockCountView.Equals(this.NewQuestionCount))
            { CountType = HospitalInexCountType.NewQuestionCount; }
            else if (BlockCountView.Equals(this.NewAnswerCount))
            { CountType = HospitalInexCountType.NewAnswerCount; }
            else if (BlockCountView.Equals(this.AllMemberCount))
            { CountType = HospitalInexCountType.AllMemberCount; }
            else if (BlockCountView.Equals(this.APPMemberCount))
            { CountType = HospitalInexCountType.APPMemberCount; }
            else if (BlockCountView.Equals(this.NewMemberCount))
            { CountType = HospitalInexCountType.NewCareMemberCount; }
            else if (BlockCountView.Equals(this.AdditionalMemberCount))
            { CountType = HospitalInexCountType.MemberNeedComplete; }

            switch (CountType)
            {
                case HospitalInexCountType.RedCount:
                    // The red block opens reminders of rank Two, while the yellow block below
                    // opens rank One.
                    await Navigation.PushAsync(new MemberReminderListPage(ReminderRank.Two));
                    break;
                case HospitalInexCountType.YellowCount:
                    await Navigation.PushAsync(new MemberReminderListPage(ReminderRank.One));
                    break;
                case HospitalInexCountType.BlueCount:
                // The blue, expired and expiring blocks share one page, which receives the count
                // type to tell them apart.
                case HospitalInexCountType.ExpireCount:
                case HospitalInexCountType.ExpiringCount:
                    await Navigation.PushAsync(new MemberReminderByPeopleListPage(CountType));
                    break;
                case HospitalInexCountType.NewQuestionCount:
                    {
                        ConsultHeadListRequestViewModel RequestViewModel;

                        RequestViewModel = new ConsultHeadListRequestViewModel();
                        // The new-question block lists consultations with status New, while the
                        // new-answer block below uses Open. Otherwise the two requests are built
                        // the same way.
                        RequestViewModel.Status = ConsultStatus.New;

                        await Navigation.PushAsync(new ConsultListPage(RequestViewModel));
                    }
                    break;
                case HospitalInexCountType.NewAnswerCount:
                    {
                        ConsultHeadListRequestViewModel RequestViewModel;

                        RequestViewModel = new ConsultHeadListRequestViewModel();
                        RequestViewModel.Status = ConsultStatus.Open;

                        await Navigation.PushAsync(new ConsultListPage(RequestViewModel));
                    }
                    break;
                case HospitalInexCountType.AllMemberCount:
                    // Passing false lists all members, while the app-member block passes true; the
                    // flag is the only difference between the two pages.
                    await Navigation.PushAsync(new HospitalMemberListPage(false));
                    break;
                case HospitalInexCountType.APPMemberCount:
                    await Navigation.PushAsync(new HospitalMemberListPage(true));
                    break;
                case HospitalInexCountType.NewCareMemberCount:
                    await Navigation.PushAsync(new CareMemberListPage());
                    break;
                case HospitalInexCountType.MemberNeedComplete:
                    await Navigation.PushAsync(new MemberNeedCompleteListPage());
                    break;
            }
        }

        async void OnlineTolk_OnTapped(object sender, System.EventArgs e)
        {
            // Opens the consultation list without a request model, unlike the question and answer
            // blocks, which pre-filter by status.
            await Navigation.PushAsync(new ConsultListPage());
        }

        async void VisitAction_OnTapped(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new VisitDataBoardListPage());
        }

        async void MergeCase_OnTapped(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new MatchMemberListPage());
        }
    }
}
