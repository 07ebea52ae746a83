/*
 * Edits an account's step and calorie goals and saves them. Goals are copied into decimal inputs
 * on construction, and DoWork copies them back, validates, saves, and closes the page on success.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthSteward.ViewModels;
using System;
using System.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static NorreDor.HealthSteward.Logs;
using DralaTix.Net;
using System.Threading.Tasks;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class MemberDataSettingPage : StandardButtonPage
    {
        public MemberDataSettingPage(AccountBasicDataViewModel ByViewModel)
        {
            InitializeComponent();
            BindingContext = ByViewModel;

            // Goals are held as doubles on the model and decimals in the inputs, so they are
            // converted both ways.
            TextBox_StepsGoal.Value = Convert.ToDecimal(ByViewModel.StepsGoal);
            TextBox_Calorie.Value = Convert.ToDecimal(ByViewModel.CalorieGoal);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
        }

        protected async override Task DoWork()
        {
            var ViewModel = this.BindingContext as AccountBasicDataViewModel;

            // The model is updated before validation, so rejected edits stay on the shared view
            // model.
            ViewModel.StepsGoal = Convert.ToDouble(TextBox_StepsGoal.Value);
            ViewModel.CalorieGoal = Convert.ToDouble(TextBox_Calorie.Value);

            if (!await this.TryValidateObject(ViewModel)) return;

            ShowLoadingUI = true;
            try
            {
                DataResponse d = await AccountServices.SaveBasicData(ViewModel);
                // Only an OK status refreshes the token and leaves the page. Any other status
                // shows the service's message and keeps the page open.
                if (d.StatusCode == HttpStatusCode.OK)
                {
                    await LoginServices.ValidationToken(true);
                    await Navigation.PopAsync();
                }
                else
                    await ShowMessage(d.Message);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // Runs after success, failure or exception, so the loading indicator never stays
                // on.
                ShowLoadingUI = false;
            }
        }

        async void FontImageView_InfoIcon_OnTapped(object sender, EventArgs e)
        {
            await FirstTimeUseServices.ShowInfoMessage(this);
        }
    }
}
