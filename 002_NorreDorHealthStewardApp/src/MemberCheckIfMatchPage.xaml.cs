/*
 * Drives a page for a care-member application that is waiting for the user to confirm a match. The
 * constructor copies the given response into a private progress view model. Every time the page is
 * shown, Initialize either pops the page, if the status is no longer WaitUserConfirmToMatch, or
 * fills the description, progress view and button labels. The right button confirms the match
 * through CareMemberServices, marks the status WaitMemberPay and pushes the progress page with the
 * same view model. The left button opens an alert whose handlers either close it or cancel the
 * application and pop the page.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Net;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberCheckIfMatchPage : DualButtonPage
    {
        /// <summary>
        /// Confirming changes this object's status before it is passed to the next page.
        /// </summary>
        private ViewModels.ApplyCareMemberProgressViewModel _ViewModel = null;

        public MemberCheckIfMatchPage(ApplyCareMemberProgressResponseViewModel ByViewModel)
        {
            this.InitializeComponent();

            this._ViewModel = new ViewModels.ApplyCareMemberProgressViewModel();
            this._ViewModel.CopyFromObject(ByViewModel);
        }

        protected override void OnShown()
        {
            base.OnShown();

            // Runs on each show. After a confirm the status is WaitMemberPay, so navigating back
            // here shows the message and pops the page.
            this.Initialize();
        }

        private async void Initialize()
        {
            if (this._ViewModel.ApplyCareMemberStatus != MemberCareApplyStatus.WaitUserConfirmToMatch)
            {
                await this.ShowMessage("不需要確認是否媒合");

                await this.Navigation.PopAsync();

                return;
            }

            this.ShowLoadingUI = true;

            // The format string's placeholder receives the hospital name.
            this.StandardLabel_Description.Text = string.Format(CareMemberServices.CheckIfMatchDescription, this._ViewModel.HospitalName);
            this.ContentView_ApplyProgress.ViewModel = this._ViewModel;
            this.LeftButton.Text = "取消媒合";
            this.RightButton.Text = "確認媒合";

            this.ShowLoadingUI = false;
        }

        #region Right Button

        protected override async Task OnRightButtonClicked()
        {
            try
            {
                this.ShowLoadingUI = true;

                DataResponse Response = await CareMemberServices.ComfirmToMatch();
                // If authorization fails, the method returns without a message; finally still
                // hides the loading UI.
                if (!(await this.CheckAuthorization(Response, true)))
                {
                    return;
                }

                if (!(Response.StatusCode == HttpStatusCode.OK))
                {
                    await this.ShowMessage("確認媒合失敗");

                    await this.Navigation.PopAsync();

                    return;
                }

                // The status is updated only after a 200 OK, so the next page shows the payment
                // step.
                this._ViewModel.ApplyCareMemberStatus = MemberCareApplyStatus.WaitMemberPay;

                await this.Navigation.PushAsync(new ApplyCareMemberProgressPage(this._ViewModel));
            }
            catch (Exception Ex)
            {
                // Exceptions here are only logged, with no message to the user.
                Logs.LogOfExceptionAsync(Ex, false);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }

        #endregion Right Button

        #region Left Button

        protected override Task OnLeftButtonClicked()
        {
            // This only opens the alert; the cancellation itself happens in CancelApplyClick.
            this.ShowAlertView = true;

            return base.OnLeftButtonClicked();
        }

        #endregion Left Button

        #region Alert Button

        private void CloseAlertClick(object sender, EventArgs e)
        {
            this.ShowAlertView = false;
        }

        private async void CancelApplyClick(object sender, EventArgs e)
        {
            try
            {
                this.ShowLoadingUI = true;

                DataResponse Response = await CareMemberServices.CancelCareApply();
                if (!(await this.CheckAuthorization(Response, true)))
                {
                    return;
                }

                if (!(Response.StatusCode == HttpStatusCode.OK))
                {
                    await this.ShowMessage("取消失敗");
                }

                // The page pops after a failed cancel as well as after a successful one.
                await this.Navigation.PopAsync();
            }
            catch (Exception Ex)
            {
                Logs.LogOfExceptionAsync(Ex, false);

                await this.ShowErrorMessage(Ex);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }

        #endregion
    }
}
