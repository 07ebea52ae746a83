using System;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 隱私權政策: shows the policy in force; agreeing keeps the consent record
    /// (TempPropertyManager "PrivacyPolicyInfo", the one MainPage compares with the latest
    /// version), closes this modal page and raises Accept.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyPolicyPage : StandardButtonPage
    {
        public event EventHandler Accept;

        private PrivacyPolicyResponseViewModel _ViewModel;

        public PrivacyPolicyPage()
        {
            InitializeComponent();
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await LoadPolicy();
        }

        /// <summary>
        /// Null when the policy cannot be had, after a message; the page then tries again on the
        /// next tap.
        /// </summary>
        private async Task<PrivacyPolicyResponseViewModel> LoadPolicy()
        {
            await SetLoadingVisibleAsync(true);
            try
            {
                _ViewModel = await Globals.GetPrivacyPolicy();
                if (_ViewModel == null)
                {
                    await ShowMessage("無法取得隱私權政策的資料，請稍後再試");
                    return null;
                }
                WebView_PrivacyPolicy.Source = new HtmlWebViewSource() { Html = _ViewModel.PrivacyPolicyContent };
                return _ViewModel;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
                return null;
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }

        protected override async Task DoWork()
        {
            if (_ViewModel == null && await LoadPolicy() == null)
            {
                return;
            }
            TempPropertyManager.Set<PrivacyPolicyInfo>("PrivacyPolicyInfo", new PrivacyPolicyInfo()
            {
                RowId = _ViewModel.PrivacyPolicyRowId,
                Version = _ViewModel.PrivacyPolicyVersion,
                EffectDateBegin = _ViewModel.PrivacyPolicyEffectDateBegin,
                EffectDateEnd = _ViewModel.PrivacyPolicyEffectDateEnd,
                AgreeDateTime = DateTime.Now
            });
            await Navigation.PopModalAsync();
            Accept?.Invoke(this, EventArgs.Empty);
        }
    }
}
