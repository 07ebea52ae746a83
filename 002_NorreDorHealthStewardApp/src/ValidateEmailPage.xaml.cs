/*
 * Modal page that checks with the server whether an account's email is validated and can request
 * the validation mail again. Both handlers send the stored account row id through one
 * RegisterServices call while the loading indicator shows. Failures produce a message, and
 * exceptions are also logged.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Net;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidateEmailPage : StandardPage
    {
        public event EventHandler Completed;

        /// <summary>
        /// Only the string constructor sets this; the parameterless constructor leaves it null for
        /// both service calls.
        /// </summary>
        string _AccountRowId;

        public ValidateEmailPage ()
		{
			InitializeComponent ();
        }

        public ValidateEmailPage(string ByAccountRowId)
        {
            InitializeComponent();

            _AccountRowId = ByAccountRowId;
        }

        async void OnValidateAccount(object sender, EventArgs e)
        {
            await SetLoadingVisibleAsync(true);
            try
            {
                var vData = await RegisterServices.CheckValidateEmail(_AccountRowId);

                // A non-OK status and an OK reply whose Data is false both count as not validated.
                if (vData.StatusCode != HttpStatusCode.OK || !vData.Data)
                {
                    await ShowMessage("帳號啟用失敗，請前往您的信箱啟用帳號");
                    return;
                }

                // The modal is popped before Completed fires, so subscribers run after this page
                // has left the stack.
                await Navigation.PopModalAsync();
                this.Completed?.Invoke(this, EventArgs.Empty);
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
        async void OnReSend(object sender, EventArgs e)
        {
            await SetLoadingVisibleAsync(true);
            try
            {
                var vData = await RegisterServices.SendValidateEmail(_AccountRowId);

                if (vData.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage("無法發送認證信件，請稍後再試");
                    return;
                }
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

        /// <summary>
        /// Returning true marks the back press as handled, so it does not dismiss the page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
