using System;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 設定 (left menu of HomePage): the personal data and daily goals (MemberDataSettingPage) and,
    /// for the roles whose home has the personal dashboard, its blocks (MainBoardSettingPage).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingPage : StandardPage
    {
        private readonly HomePage _HomePage;

        public SettingPage(HomePage ByHomePage)
        {
            InitializeComponent();
            _HomePage = ByHomePage;
            MenuItem_BasicData.SvgIcon = SvgImages.Member;
            MenuItem_MainBoard.SvgIcon = SvgImages.Dashboard;
        }

        /// <summary>
        /// Shows the items the current role has: the dashboard setting only where HomePage shows
        /// MainBoardTabContentView (Personal).
        /// </summary>
        public void InitializeMenuByRole()
        {
            var Profile = App.CurrentUser;
            StackLayout_MainBoard.IsVisible = Profile != null && Profile.CurrentRole == Role.Personal;
        }

        /// <summary>
        /// Back from a setting, the home page's left menu shows the profile as saved.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _HomePage.InitializeLeftMenu();
        }

        private async void OnBasicDataTapped(object sender, EventArgs e)
        {
            await SetLoadingVisibleAsync(true);
            try
            {
                var DataResponse = await AccountServices.GetBasicData();
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }
                if (DataResponse.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    await ShowMessage(DataResponse.Message);
                    return;
                }
                await Navigation.PushAsync(new MemberDataSettingPage(DataResponse.Data));
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }

        private async void OnMainBoardTapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MainBoardSettingPage());
        }
    }
}
