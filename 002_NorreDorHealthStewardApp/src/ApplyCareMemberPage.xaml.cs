/*
 * Runs a four-step wizard over one shared ApplyCareMemberViewModel. Every step view binds to that
 * same object, so anything entered in one step is kept when the user moves back and forth. _Step
 * indexes both StepTitles and the view array in ShowStep. The left and right buttons move it down
 * or up. Checks run only when leaving steps 0 and 1, and step 3 sends instead of advancing. When
 * the page opens without a view model, OnShown fetches one and fills in defaults before the views
 * are built, and until then the right button does nothing.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The application to join 體系照護會員, in four steps on one view model: the statement to
    /// agree to, the basic data (with the hospital and organization), the health assessment and
    /// the signature; the last step sends it (CareMemberServices.SaveApplyData), raises Completed
    /// and closes the page. Opened modally; without a view model it asks the server for a new
    /// application first.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplyCareMemberPage : DualButtonPage
    {
        /// <summary>
        /// Its length sets the number of steps. The view array in ShowStep must list the same four
        /// views in this order.
        /// </summary>
        private static readonly string[] StepTitles = { "聲明書", "基本資料", "健康評估", "手寫簽名" };

        /// <summary>
        /// Null until the constructor or OnShown sets it. OnShown and OnRightButtonClicked both
        /// test it to tell whether the page is ready.
        /// </summary>
        private ApplyCareMemberViewModel _ViewModel;
        private int _Step;
        /// <summary>
        /// The four step views are created in SetViewModel once a view model exists. They are then
        /// reused across steps, so their state survives going back.
        /// </summary>
        private CareMemberStatementView _StatementView;
        private CareMemberBasicDataView _BasicDataView;
        private CareMemberHealthAssessmentView _HealthAssessmentView;
        private CareMemberSignatureView _SignatureView;

        public event EventHandler Completed;

        /// <summary>
        /// This form leaves _ViewModel null, so OnShown loads a new application from the server.
        /// </summary>
        public ApplyCareMemberPage()
        {
            InitializeComponent();
        }

        public ApplyCareMemberPage(ApplyCareMemberViewModel ByViewModel) : this()
        {
            SetViewModel(ByViewModel);
        }

        /// <summary>
        /// Being async void, nothing awaits it. The try/catch here is therefore what reports a
        /// failed load.
        /// </summary>
        protected override async void OnShown()
        {
            base.OnShown();
            // Returns when a view model was passed in, or on a later showing after a successful
            // load, so the user's entries are not replaced.
            if (_ViewModel != null)
                return;

            await SetLoadingVisibleAsync(true);
            try
            {
                var Response = await CareMemberServices.GetPrepareApplyData();
                // A false result ends the load early, and the finally block still hides the
                // loading indicator.
                if (!await CheckAuthorization(Response, true))
                    return;
                var ViewModel = Response.Data;
                // The four lifestyle descriptions default to 無 before the views bind, so those
                // fields start with that text.
                ViewModel.LifeArecaDescription = "無";
                ViewModel.LifeDrinkDescription = "無";
                ViewModel.LifeSmokeDescription = "無";
                ViewModel.LifeSportDescription = "無";
                // An empty array rather than null. Send replaces it with the drawn image before
                // posting.
                ViewModel.Signature = new byte[0];
                SetViewModel(ViewModel);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }

        private void SetViewModel(ApplyCareMemberViewModel ByViewModel)
        {
            _ViewModel = ByViewModel;
            // The page and every step view bind to the same object, so each view's edits land on
            // the one model that Send posts.
            BindingContext = _ViewModel;
            _StatementView = new CareMemberStatementView { BindingContext = _ViewModel };
            _BasicDataView = new CareMemberBasicDataView { Page = this, BindingContext = _ViewModel };
            _HealthAssessmentView = new CareMemberHealthAssessmentView { BindingContext = _ViewModel };
            _SignatureView = new CareMemberSignatureView { BindingContext = _ViewModel };
            // Building the views again always restarts at the statement step.
            ShowStep(0);
        }

        private void ShowStep(int ByStep)
        {
            _Step = ByStep;
            // For _Step 1 this reads "2/4 基本資料".
            Label_Step.Text = $"{_Step + 1}/{StepTitles.Length} {StepTitles[_Step]}";
            // The array is rebuilt on each call but holds the same four view instances, so a
            // revisited step still shows what was entered.
            ContentView_Step.Content = new View[] { _StatementView, _BasicDataView, _HealthAssessmentView, _SignatureView }[_Step];
            LeftButton.Text = _Step == 0 ? "取消" : "上一步";
            RightButton.Text = _Step == StepTitles.Length - 1 ? "送出" : "下一步";
        }

        protected override async Task OnLeftButtonClicked()
        {
            // Going back runs no checks. On the first step, the left button closes the modal
            // without raising Completed.
            if (_Step > 0)
                ShowStep(_Step - 1);
            else
                await Navigation.PopModalAsync();
        }

        protected override async Task OnRightButtonClicked()
        {
            // Until a view model is loaded there are no step views, so pressing the button does
            // nothing.
            if (_ViewModel == null)
                return;

            // Step 2 has no case, so it advances without any check.
            switch (_Step)
            {
                case 0:
                    // Agree is read from the statement view itself, not from the view model.
                    if (!_StatementView.Agree)
                    {
                        await ShowMessage("請先同意聲明書");
                        return;
                    }
                    break;
                case 1:
                    // Only checks that the name and the id number are non-empty; the form of the
                    // id number is not checked here.
                    if (string.IsNullOrEmpty(_ViewModel.Name) || string.IsNullOrEmpty(_ViewModel.IdNo))
                    {
                        await ShowMessage("請填寫姓名及身分證字號");
                        return;
                    }
                    // Both the hospital code and the organization code must be set before the user
                    // can move on.
                    if (string.IsNullOrEmpty(_ViewModel.HospitalCode) || string.IsNullOrEmpty(_ViewModel.OrganizationCode))
                    {
                        await ShowMessage("請選擇機構");
                        return;
                    }
                    break;
                case 3:
                    // Returns so that ShowStep is never called with index 4, which would be past
                    // the end of StepTitles.
                    await Send();
                    return;
            }
            ShowStep(_Step + 1);
        }

        private async Task Send()
        {
            // A null image stops the send and leaves the user on the signature step.
            var Signature = _SignatureView.GetImage();
            if (Signature == null)
            {
                await ShowMessage("請先簽名");
                return;
            }
            // Stored on the model before the request is made, replacing the empty array set on
            // load.
            _ViewModel.Signature = Signature;

            await SetLoadingVisibleAsync(true);
            try
            {
                var Response = await CareMemberServices.SaveApplyData(_ViewModel);
                // Uses the same authorization check as the load. A false result returns without
                // showing a message of its own here.
                if (!await CheckAuthorization(Response, true))
                    return;
                // Any status other than 200 OK counts as failure. It shows the server's message,
                // or 申請失敗 when that message is empty.
                if (Response.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage(string.IsNullOrEmpty(Response.Message) ? "申請失敗" : Response.Message);
                    return;
                }
                await ShowMessage(CareMemberServices.ProgressDescription);
                // Completed is raised after the success message and before the modal closes, so
                // handlers run while this page is still on the stack.
                Completed?.Invoke(this, EventArgs.Empty);
                await Navigation.PopModalAsync();
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and the page stays on the signature step, so the
                // user can press send again.
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // Runs on every path, including the early returns after a failed check or a non-OK
                // status.
                await SetLoadingVisibleAsync(false);
            }
        }
    }
}
