using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The dashboard block of the member's care-member application. MainBoardViewCell builds it
    /// for the block whose BindingProperty names the dashboard's ApplyCareMemberProgress; the
    /// cell's binding context (the dashboard, the block, the home page) reaches it, and it shows
    /// that progress. A tap opens the match confirmation when the application waits for it, else
    /// the progress page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplyCareMemberProgressBlockView : MainBoardBlockView
    {
        private ApplyCareMemberProgressViewModel _ViewModel;

        public ApplyCareMemberProgressBlockView()
        {
            InitializeComponent();

            MainBoardTitleView.SvgIcon = SvgImages.ApplyColored;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var Source = BindingContext as Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage>;
            if (Source == null || Source.Item1.ApplyCareMemberProgress == null)
                return;

            _ViewModel = new ApplyCareMemberProgressViewModel();
            _ViewModel.CopyFromObject(Source.Item1.ApplyCareMemberProgress);
            ContentView_ApplyProgress.ViewModel = _ViewModel;
        }

        protected override async void OnTapped()
        {
            if (_ViewModel == null)
                return;

            if (_ViewModel.ApplyCareMemberStatus == MemberCareApplyStatus.WaitUserConfirmToMatch)
                await HomePage.Navigation.PushAsync(new MemberCheckIfMatchPage(_ViewModel));
            else
                await HomePage.Navigation.PushAsync(new ApplyCareMemberProgressPage(_ViewModel));
        }
    }
}
