/*
 * Walks the user through three steps, shown one at a time in ContentView_Step; the footer's right
 * button moves forward and the left one moves back. Every step edits the single
 * FirstTimeUseRequestViewModel held as BindingContext. OnShown fetches the latest policy and
 * consent texts into that model. On the last step the right button sends the whole model,
 * validates the token again so the profile is re-read, and switches the app to its home page.
 * _CurrentStep is the only step state, and the buttons move it to the neighbouring enum value.
 */
using System;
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
    /// 初次使用設定: the steps of FirstTimeUseStep in their order — the privacy policy, the basic
    /// data (BasicDataView) and the consent to keep data in the cloud (CloudDataAuthView) — on one
    /// FirstTimeUseRequestViewModel, sent through FirstTimeUseServices at the end; then home.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstTimeUsePage : DualButtonPage
    {
        /// <summary>
        /// Set only in ShowStep, so it names the view currently placed in ContentView_Step.
        /// </summary>
        private FirstTimeUseStep _CurrentStep;
        /// <summary>
        /// The three step views are built once and swapped in and out, so entries made in a step
        /// survive going back and forth.
        /// </summary>
        private readonly WebView _PrivacyPolicyView = new WebView() { BackgroundColor = Color.Transparent };
        private readonly BasicDataView _BasicDataView;
        private readonly CloudDataAuthView _CloudDataAuthView = new CloudDataAuthView();

        public FirstTimeUsePage()
        {
            InitializeComponent();
            var Profile = App.CurrentUser;
            // Height and weight start from the signed-in profile when there is one, otherwise 0;
            // the birth date starts at today.
            BindingContext = new FirstTimeUseRequestViewModel()
            {
                BirthDate = DateTime.Today,
                Height = Profile == null ? 0 : Profile.Height,
                Weight = Profile == null ? 0 : Profile.Weight
            };
            _BasicDataView = new BasicDataView(this);
            LeftButton.Text = "上一步";
            // Starts on the policy step, where the left button is hidden.
            ShowStep(FirstTimeUseStep.PrivacyPolicy);
        }

        /// <summary>
        /// Fills the texts of the policy and of the cloud consent from the latest ones.
        /// </summary>
        protected override async void OnShown()
        {
            base.OnShown();
            await SetLoadingVisibleAsync(true);
            try
            {
                var DataResponse = await FirstTimeUseServices.GetLatestContent();
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }
                if (DataResponse.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage(DataResponse.Message);
                    return;
                }
                var ViewModel = BindingContext as FirstTimeUseRequestViewModel;
                ViewModel.PrivacyPolicyRowId = DataResponse.Data.PrivacyPolicyRowId;
                ViewModel.PrivacyPolicyContent = DataResponse.Data.PrivacyPolicyContent;
                ViewModel.SaveInCloudContent = DataResponse.Data.SaveInCloudContent;
                // The view model raises no change notice, so the bound views read it anew.
                BindingContext = null;
                BindingContext = ViewModel;
                // The WebView is not bound to the model, so its HTML source is set by hand once
                // the content has arrived.
                _PrivacyPolicyView.Source = new HtmlWebViewSource() { Html = ViewModel.PrivacyPolicyContent };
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

        private void ShowStep(FirstTimeUseStep ByStep)
        {
            _CurrentStep = ByStep;
            switch (ByStep)
            {
                case FirstTimeUseStep.PrivacyPolicy:
                    ContentView_Step.Content = _PrivacyPolicyView;
                    RightButton.Text = "同意";
                    break;
                case FirstTimeUseStep.BasicData:
                    ContentView_Step.Content = _BasicDataView;
                    RightButton.Text = "下一步";
                    break;
                case FirstTimeUseStep.CloudDataSet:
                    ContentView_Step.Content = _CloudDataAuthView;
                    RightButton.Text = "完成";
                    break;
            }
            // On the first step the back button is hidden, since no step comes before it.
            LeftButton.IsVisible = ByStep != FirstTimeUseStep.PrivacyPolicy;
        }

        protected override Task OnLeftButtonClicked()
        {
            // Only reachable while the left button shows, that is from BasicData or CloudDataSet,
            // so the step never goes below PrivacyPolicy. For example, from CloudDataSet this
            // shows BasicData and resets the right button to 下一步.
            ShowStep(_CurrentStep - 1);
            return Task.FromResult(true);
        }

        protected override async Task OnRightButtonClicked()
        {
            // Before the last step the right button only advances; for example, 同意 on
            // PrivacyPolicy moves to BasicData. Only 完成 on CloudDataSet sends data, and
            // DualButtonPage keeps the button disabled until this method ends.
            if (_CurrentStep != FirstTimeUseStep.CloudDataSet)
            {
                ShowStep(_CurrentStep + 1);
                return;
            }
            await SetLoadingVisibleAsync(true);
            try
            {
                // An authorization failure or a non-OK reply leaves the user on the last step with
                // every entry kept, so 完成 can be pressed again.
                var DataResponse = await FirstTimeUseServices.SaveData(BindingContext as FirstTimeUseRequestViewModel);
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }
                if (DataResponse.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage(DataResponse.Message);
                    return;
                }
                // The profile is read again, now with the first use done and the new consents.
                await LoginServices.ValidationToken(true);
                (Application.Current as App).GoToHomePage();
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
    }
}
