/*
 * Builds the block that starts a care-member application. When tapped, it shows the home page's
 * loading indicator and fetches prepared application data from CareMemberServices. It then checks
 * authorization, fills default lifestyle answers and an empty signature, and opens
 * ApplyCareMemberPage modally. Exceptions inside the try block are logged and shown as an error
 * message, and the loading indicator is hidden on every path out of it.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Svg.Forms;

using NorreDor.HealthSteward;

using DralaTix.Net;

using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JoinCareMemberMainBoardBlockView : HelpingSourceView
    {
        public JoinCareMemberMainBoardBlockView()
        {
            InitializeComponent();

            SvgImageSource = SvgImages.StewardLogo;
            Title = "加入體系照護會員";
        }

        /// <summary>
        /// Overrides the base class's parameterless OnTapped, which runs only when no Tapped
        /// handler is attached.
        /// </summary>
        protected override async void OnTapped()
        {
            await HomePage.SetLoadingVisibleAsync(true);

            try
            {
                DataResponse<ApplyCareMemberViewModel> response = await CareMemberServices.GetPrepareApplyData();

                // When CheckAuthorization returns false, the method returns early, and the finally
                // block still hides the loading indicator.
                if (!await HomePage.CheckAuthorization(response, true))
                    return;

                var viewModel = response.Data;
                viewModel.LifeArecaDescription = "無";
                viewModel.LifeDrinkDescription = "無";
                viewModel.LifeSmokeDescription = "無";
                viewModel.LifeSportDescription = "無";
                // Signature starts as an empty array rather than null.
                viewModel.Signature = new byte[0];

                var page = new ApplyCareMemberPage(viewModel);

                await HomePage.Navigation.PushModalAsync(page);
            }
            catch (Exception ex)
            {
                // The log call is not awaited, so the error message is shown without waiting for
                // logging.
                Logs.LogOfExceptionAsync(ex, false);

                await HomePage.ShowErrorMessage(ex);
            }
            finally
            {
                await HomePage.SetLoadingVisibleAsync(false);
            }
        }
    }
}
