/*
 * Shows one care member's details on a page whose button dials the member. When the page is shown
 * it adds a CareMemberDetailView, fetches the member by row id through CareMemberServices, and
 * copies the response and its case, check and date values onto that view. The button offers the
 * member's landline and mobile numbers in an action sheet and opens the phone dialer with the
 * chosen one. Going back first closes any open window in the view; otherwise, if the view holds a
 * nonzero case or check value, it saves them in the background and lets navigation go on. The view
 * is created in OnShown, and FirstEvaluationCompleted and PrepareBack dereference it.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaTix.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthSteward.ViewModels;
using System.Collections.Generic;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareMemberDetailPage : StandardButtonPage
    {
        string _RowId;
        private MemberRequestViewModel _MemberRequestViewModel;
        private MemberReponseViewModel _MemberReponseViewModel;
        CareMemberDetailView _CareMemberDetailView;

        public void FirstEvaluationCompleted()
        {
            _CareMemberDetailView.SetFirstEvaluationCompleted();
        }
        public CareMemberDetailPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor sets the request row id and the button text; the parameterless one
        /// leaves _MemberRequestViewModel null.
        /// </summary>
        public CareMemberDetailPage(string RowId)
        {
            InitializeComponent();
            _MemberRequestViewModel = new MemberRequestViewModel()
            {
                RowId = RowId,
            };
            _RowId = RowId;
            Initialize();
        }
        public void Initialize()
        {
            ButtonText = "撥號";
        }
        protected override async void OnShown()
        {
            base.OnShown();
            _CareMemberDetailView = new CareMemberDetailView(this);
            MyStackLayout.Children.Add(_CareMemberDetailView);
            await LoadData();
        }
        private async Task LoadData()
        {
            ShowLoadingUI = true;
            try
            {
                DataResponse<MemberReponseViewModel> CareResponse
                    =await CareMemberServices.GetCareMemberInfo(_MemberRequestViewModel);
                {
                    // On a failed authorization check the view stays unbound, and the finally
                    // block still clears the loading indicator.
                    if (! await CheckAuthorization(CareResponse)) return;
                }
                _MemberReponseViewModel = CareResponse.Data;
                _CareMemberDetailView.BindingContext = _MemberReponseViewModel;
                _CareMemberDetailView.MemberReponseViewModel = _MemberReponseViewModel;
                // Only positive values are copied, so null, zero or negative values leave the
                // view's own values in place, which PrepareBack later reads.
                if (_MemberReponseViewModel.CaseValue.HasValue)
                {
                    if (_MemberReponseViewModel.CaseValue.Value > 0)
                    {
                        _CareMemberDetailView.CaseValue = _MemberReponseViewModel.CaseValue.Value;
                    }
                }
                if (_MemberReponseViewModel.CheckFlag.HasValue)
                {
                    if (_MemberReponseViewModel.CheckFlag.Value > 0)
                    {
                        _CareMemberDetailView.CheckValue = _MemberReponseViewModel.CheckFlag.Value;
                    }
                }
                // A null ApplyDate makes .Value throw, which the catch below logs and reports as a
                // system error.
                _CareMemberDetailView.MemberApplyDate = _MemberReponseViewModel.ApplyDate.Value;
                _CareMemberDetailView.MemberAdministrationDate = _MemberReponseViewModel.AdministrationDate;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowMessage("系統發生錯誤。");
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
        protected override async Task DoWork()
        {
            List<string> LinkTelList = new List<string>();
            if (!string.IsNullOrEmpty(_MemberReponseViewModel?.MemberTel))
            {
                // Each entry has the form "本人 \nName (市話)  number" so that the number can be
                // recovered later by splitting on ')'.
                string Tel = "本人 \n" + _MemberReponseViewModel.MemberName +" (市話)  "
                        + _MemberReponseViewModel.MemberTel;
                LinkTelList.Add(Tel);
            }
            if (!string.IsNullOrEmpty(_MemberReponseViewModel?.MemberPhone))
            {
                string Tel = "本人 \n" + _MemberReponseViewModel.MemberName + " (手機)  "
                    + _MemberReponseViewModel.MemberPhone;
                LinkTelList.Add(Tel);
            }
            if (LinkTelList.Count > 0) 
            {
                string ChoicedTel = await DisplayActionSheet("撥號", "取消", null
                , LinkTelList.ToArray());
                // The action sheet returns the cancel text when the user cancels, so that case
                // returns without dialing.
                if (ChoicedTel == "取消") return;
                // For "本人 \nAmy (手機)  0912" the split gives two parts and the number is "  0912".
                // A name containing ')' gives more than two parts, so the number stays empty and
                // PhoneDialer.Open receives an empty string.
                var tel = ChoicedTel.Split(')');
                string number = string.Empty;
                if (tel.Length == 2) 
                {
                    number = tel[1];
                }
                try
                {
                    PhoneDialer.Open(number);
                }
                catch (ArgumentNullException anEx)
                {
                    // Number was null or white space
                    await DisplayAlert("溫馨提醒", anEx.Message, "我知道了");
                }
                catch (FeatureNotSupportedException ex)
                {
                    // Phone Dialer is not supported on this device.
                    await DisplayAlert("溫馨提醒", ex.Message, "我知道了");
                }
                catch (Exception ex)
                {
                    // Other error has occurred.
                    await DisplayAlert("溫馨提醒", ex.Message, "我知道了");
                }
            }
            else
            {
                await DisplayAlert("溫馨提醒", "無此人連絡資訊", "我知道了");
            }
        }
        protected override Task<bool> PrepareBack()
        {
            // Closing an open window uses up the back press: returning false keeps the page.
            if (_CareMemberDetailView.IsWindowOpen)
            {
                _CareMemberDetailView.CloseWindow();
                return Task.FromResult(false);
            }
            // Nothing is saved when the member did not load or both values are zero.
            if (_MemberReponseViewModel != null && (_CareMemberDetailView.CaseValue != 0 || _CareMemberDetailView.CheckValue != 0))
            {
                CareMemberJoinViewModel CareMemberJoinViewModel = new CareMemberJoinViewModel()
                {
                    RowId = _MemberReponseViewModel.RowId,
                    CaseValue = _CareMemberDetailView.CaseValue,
                    CheckFlag = _CareMemberDetailView.CheckValue,
                };
                // The save is queued on the main thread and not awaited, so the page returns true
                // at once, and any authorization or error message appears after navigation has
                // started.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    DataResponse DataResponse
                        = await CareMemberServices.SaveJoinData(CareMemberJoinViewModel);
                    {
                        if (!await CheckAuthorization(DataResponse)) return;
                    }
                    // Any code other than the default success code shows the server's message. The
                    // values are not saved again.
                    if (DataResponse.Code
                        != DataResponseStatus.Default.Success.Code)
                    {
                        await ShowMessage(DataResponse.Message);
                    }
                    return;
                });
                return Task.FromResult(true);
            }
            return Task.FromResult(true);
        }
    }
}
