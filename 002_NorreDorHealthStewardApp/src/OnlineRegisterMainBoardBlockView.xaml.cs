/*
 * Home-board tile that shows an appointment icon and title, and on tap opens the online
 * registration page by pushing it onto the home page's navigation stack.
 */
using NorreDor.HealthStewardApp.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnlineRegisterMainBoardBlockView : HelpingSourceView
    {
        public OnlineRegisterMainBoardBlockView()
        {
            InitializeComponent();
            SvgImageSource = SvgImages.AppointmentColored;
            Title = "線上掛號";
        }

        protected override async void OnTapped()
        {
            // A fresh view model is built on every tap, so each opened page gets its own instance.
            OnlineRegisterViewModel viewModel = new OnlineRegisterViewModel();
            OnlineRegisterPage view = new OnlineRegisterPage(viewModel);
            await HomePage.Navigation.PushAsync(view);
        }
    }
}
