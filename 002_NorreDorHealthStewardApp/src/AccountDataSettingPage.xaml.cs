/*
 * Drives the account settings screen. It shows the signed-in account from an AccountDataViewModel
 * and lets the user bind or unbind Facebook, Google, LINE, Apple and Evrivex card logins; a second
 * tab loads hospital member data to start or view care member certification. Each bind or unbind
 * calls AccountServices.Binding and then ChangeBindingLabelDisplay, which keeps
 * _ViewModel.BindingTypes and the button texts in step, and the button handlers read BindingTypes
 * to decide whether a tap binds or unbinds. The Evrivex card flow leaves the app for an external
 * browser, holds a request code in static state, and finishes when the page reappears or
 * DoLoginByAppLinkAsync is called. DoWork validates and saves the edited account, refreshes the
 * token and rebuilds the home page menu before popping back.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 會員資料設定
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountDataSettingPage : StandardButtonPage
    {
        /// <summary>
        /// 實體Page
        /// </summary>
        public static AccountDataSettingPage InstancePage;
        /// <summary>
        /// 市政府市民卡登入要求的代碼
        /// </summary>
        public static string EvrivexCardRequestCode { get; set; }
        /// <summary>
        /// 資料檢視模型
        /// </summary>
        private HealthSteward.ViewModels.AccountDataViewModel _ViewModel;
        /// <summary>
        /// 醫院會員檢視模型
        /// </summary>
        private HealthSteward.ViewModels.HospMemberDataViewModel _HospMemberDataViewModel;
        /// <summary>
        /// 首頁
        /// </summary>
        private HomePage _HomePage;
        /// <summary>
        /// 市民卡登入按鈕是否有執行
        /// </summary>
        private bool _EvrivexCardButtonExecuting;
        /// <summary>
        /// 市政府市民卡登入的URL
        /// </summary>
        private const string EvrivexCardUrl = "https://card.evrivex.gov.tw/ap/rwd_login.aspx?";
        /// <summary>
        /// 進入市民卡登入前的使用者資訊
        /// </summary>
        private static UserProfile _UserData;
        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByHomePage">HomePage</param>
        /// <param name="ByViewModel">ViewModel</param>
        public AccountDataSettingPage(HomePage ByHomePage, HealthSteward.ViewModels.AccountDataViewModel ByViewModel)
        {
            InitializeComponent();
            // On iOS the LINE button is hidden and the Apple button is shown only when the Apple
            // sign-in service reports it is available; on every other platform the Apple button is
            // hidden.
            if (Device.RuntimePlatform == Device.iOS)
            {
                Button_LINE.IsVisible = false;
                
                Frame_Head.CornerRadius = 30;

                // The Apple sign-in service is resolved through DependencyService, and only when
                // it is available is the Apple button placed in grid row 2.
                var Service = DependencyService.Get<IAppleSignInService>();
                Button_Apple.IsVisible = Service.IsAvailable;
                if (Service.IsAvailable)
                {
                    Grid.SetRow(Button_Apple, 2);
                }
            }
            else
            {
                Button_Apple.IsVisible = false;
            }
            _HomePage = ByHomePage;
            _ViewModel = ByViewModel;
            // The page starts on the account tab. The certification view stays hidden until
            // Tab_CareApply is tapped, and that tap also loads its data.
            ContentView_MemberCert.IsVisible = false;
            SvgImage_InfoIcon.Source = SvgImages.Alert;
            Tab_Account.Active = true;
            // SetDisplayByViewModel sets _ViewModel and the BindingContext itself, then fills the
            // head image, passcode row and binding buttons from the model.
            SetDisplayByViewModel(ByViewModel);
        }
        /// <summary>
        /// 依資料模型設定顯示
        /// </summary>
        /// <param name="ByViewModel">資料模型</param>
        private void SetDisplayByViewModel(HealthSteward.ViewModels.AccountDataViewModel ByViewModel)
        {
            // Also called from SettingRegisterPage_Completed with a freshly loaded model, so it
            // swaps the page's model and binding context before updating the view.
            _ViewModel = ByViewModel;
            BindingContext = ByViewModel;
            // App.HasUserProfile is checked first, so CurrentUser is read only when a profile
            // exists.
            if (App.HasUserProfile && App.CurrentUser.CurrentRole != Role.Member)
            {
                //使用其他身分登入時，隱藏會員認證
                RowDefinition_Tab.Height = 0;
            }
            // A missing head image falls back to the default member SVG.
            if (ByViewModel.HeadImage != null)
            {
                Image_Head.Source = Globals.GetImageSource(ByViewModel.HeadImage);
            }
            else
            {
                Image_Head.Source = SvgImages.Member;
            }
            // The passcode row is shown only for accounts with an email, at 60 units scaled by
            // Globals.GetScaleLengthSize; a height of 0 collapses the row.
            if (_ViewModel.HasEmail)
            {
                RowDefinition_Passcode.Height = Globals.GetScaleLengthSize(60);
            }
            else
            {
                RowDefinition_Passcode.Height = 0;
            }
            // Only bound types have their button text switched to the unbind label, and buttons
            // for other types keep the text they already show. A null or empty BindingTypes list
            // leaves every button untouched.
            if (ByViewModel.BindingTypes != null && ByViewModel.BindingTypes.Count > 0)
            {
                if (ByViewModel.BindingTypes.Contains(AccountBindingType.Facebook))
                {
                    Button_Facebook.Text ="解除綁定";
                }
                if (ByViewModel.BindingTypes.Contains(AccountBindingType.GoogleAccount))
                {
                   Button_Google.Text = "解除綁定";
                }
                if (ByViewModel.BindingTypes.Contains(AccountBindingType.Line))
                {
                    Button_LINE.Text = "解除綁定";
                }
                if (ByViewModel.BindingTypes.Contains(AccountBindingType.Apple))
                {
                    Button_Apple.Text = "解除綁定";
                }
                if (ByViewModel.BindingTypes.Contains(AccountBindingType.EvrivexMember))
                {
                   Button_EvrivexCard.Text = "解除綁定";
                }
            }
        }
        /// <summary>
        /// 當出現後
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The first instance to appear is kept in the static InstancePage, and later instances
            // do not replace it.
            if (InstancePage == null)
            {
                InstancePage = this;
            }
            // Returning from the external browser opened by Button_EvrivexCard_Clicked makes this
            // page appear again. If that tap set the flag and a request code is still held, the
            // binding is completed here. The flag is cleared afterwards either way.
            if (_EvrivexCardButtonExecuting && !string.IsNullOrEmpty(EvrivexCardRequestCode))
            {
                await DoStewardAuthByRequestCode(EvrivexCardRequestCode);
            }
            _EvrivexCardButtonExecuting = false;
        }
        /// <summary>
        /// 當Tab按下時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private async void OnTabTapped(object sender, EventArgs e)
        {
            // Tab_Account only switches views. Any other sender is treated as the care tab, which
            // reloads hospital member data from the server on every tap.
            if (sender.Equals(Tab_Account))
            {
                Tab_Account.Active = true;
                Tab_CareApply.Active = false;
                ContentView_Account.IsVisible = true;
                ContentView_MemberCert.IsVisible = false;
            }
            else 
            {
                Tab_Account.Active = false;
                Tab_CareApply.Active = true;
                ContentView_Account.IsVisible = false;
                ContentView_MemberCert.IsVisible = true;
                await SetLoadingVisibleAsync(true);
                try
                {
                    var DataResponse = await MemberServices.GetHospMemberDataAsync();
                    // When CheckAuthorization fails, the handler returns with the care tab still
                    // shown, and the finally block still hides the loading indicator.
                    if (!await CheckAuthorization(DataResponse))
                    {
                        return;
                    }
                    // _HospMemberDataViewModel is set only here, and OnApplyCareMemberTapped reads
                    // it, so that button relies on this tab having loaded.
                    _HospMemberDataViewModel = DataResponse.Data;
                    if (_HospMemberDataViewModel.IsLongDistanceMember)
                    {
                        Label_LongCare.Text = "已認證";
                        Label_LongCare.IsVisible = true;
                        CapsuleButton_LongCareVerify.IsVisible = false;
                    }
                    else
                    {
                        Label_LongCare.IsVisible = false;
                        CapsuleButton_LongCareVerify.IsVisible = true;
                    }
                    // An applied member and an old-scheme member both get the view label, and only
                    // a member who is neither is offered to join. OnApplyCareMemberTapped uses the
                    // same two flags to choose its path.
                    if (_HospMemberDataViewModel.CareMemberApply)
                    {
                        Button_ApplyCareMember.Text = "查看認證資料";
                    }
                    else if (_HospMemberDataViewModel.IsOldCareMember)
                    {
                        Button_ApplyCareMember.Text = "查看認證資料";
                    }
                    else
                    {
                        Button_ApplyCareMember.Text = "我要加入";
                    }
                }
                catch (Exception Error)
                {
                    Logs.LogOfExceptionAsync(Error);
                    await ShowErrorMessage(Error);
                    // On failure the page switches back by calling this handler with Tab_Account,
                    // which takes the branch that makes no network call.
                    OnTabTapped(Tab_Account, e);
                }
                finally
                {
                    await SetLoadingVisibleAsync(false);
                }
            }
        }
        /// <summary>
        /// 當註冊表完成時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private async void SettingRegisterPage_Completed(object sender, EventArgs e)
        {
            // Runs when a SettingRegisterPage opened by one of the unbind handlers raises
            // Completed; _ViewModel.BindingType was set just before that page was pushed.
            ShowLoadingUI = true;
            try
            {
                // This removes _ViewModel.BindingType, the type whose unbind sent the user to
                // register.
                var BindResponse = await AccountServices.Binding(new HealthSteward.ViewModels.AccountBindingRequestViewModel
                {
                    Type = _ViewModel.BindingType,
                    Remove = true
                });
                // If either call fails authorization, the screen is left as it was and the loading
                // flag is cleared in finally.
                if (!await CheckAuthorization(BindResponse))
                {
                    return;
                }
                var AccountResponse = await AccountServices.GetData();
                if (!await CheckAuthorization(AccountResponse))
                {
                    return;
                }
                // The account is reloaded so that HasEmail and BindingTypes pick up the new login;
                // the register page validates the new email.
                if (AccountResponse.StatusCode == HttpStatusCode.OK)
                {
                    // Only a 200 OK response replaces the displayed model; any other status that
                    // passed CheckAuthorization leaves the old model in place.
                    var ViewModel = AccountResponse.Data;
                    SetDisplayByViewModel(ViewModel);
                }
            }
            catch (Exception Error)
            {
                Logs.LogOfExceptionAsync(Error);
                await ShowErrorMessage(Error);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
        /// <summary>
        /// 當登入管理員完成時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private async void OnSignInManagerCompleted(object sender, DralaTix.OAuth.Login.LoginCompletedEventArgs e)
        {
            // The concrete login button type that raised the event picks the binding type, and any
            // other sender leaves it as None.
            AccountBindingType ButtonType = AccountBindingType.None;
            if (sender is DralaTix.MaterialDesign.XamarinApp.Compat.FacebookLoginButton)
            {
                ButtonType = AccountBindingType.Facebook;
            }
            else if (sender is DralaTix.MaterialDesign.XamarinApp.Compat.GoogleLoginButton)
            {
                ButtonType = AccountBindingType.GoogleAccount;
            }
            else if (sender is DralaTix.MaterialDesign.XamarinApp.Compat.LineLoginButton)
            {
                ButtonType = AccountBindingType.Line;
            }
            try
            {
                // If the type is already bound, the tap means unbind whatever login status e
                // carries; otherwise the login result is used to bind.
                if (_ViewModel.BindingTypes.Contains(ButtonType))
                {
                    // An account without an email cannot drop a social login here. BindingType
                    // records the type so that SettingRegisterPage_Completed can remove it when
                    // the register page completes.
                    if (!_ViewModel.HasEmail)
                    {
                        await ShowMessage("請先建立一個帳號才能解除綁定");
                        _ViewModel.BindingType = ButtonType;
                        SettingRegisterPage Page = new SettingRegisterPage();
                        Page.Completed += SettingRegisterPage_Completed;
                        await Navigation.PushAsync(Page);
                        return;
                    }
                    // The confirmation text shows the enum name, for example "確定解除 GoogleAccount
                    // 綁定？" for the Google button.
                    if (!await DisplayAlert("溫馨提醒", $"確定解除 {ButtonType} 綁定？", "我確定", "再考慮一下"))
                    {
                        return;
                    }
                    ShowLoadingUI = true;
                    // The inner catch shows the raw error, so an unbind failure is reported
                    // differently from the outer catch's authorization message. ShowLoadingUI is
                    // cleared in both finally blocks.
                    try
                    {

                        var BindResponse = await AccountServices.Binding(new HealthSteward.ViewModels.AccountBindingRequestViewModel
                        {
                            Type = ButtonType,
                            Remove = true
                        });
                        if (!await CheckAuthorization(BindResponse))
                        {
                            return;
                        }
                        // Passing true removes the type from BindingTypes and restores the
                        // button's plain label, so the next tap on that button binds again.
                        ChangeBindingLabelDisplay(ButtonType, true);
                    }
                    catch (Exception Error)
                    {
                        Logs.LogOfExceptionAsync(Error);
                        await ShowErrorMessage(Error);
                    }
                    finally
                    {
                        ShowLoadingUI = false;
                    }
                }
                else
                {
                    switch (e.Status)
                    {
                        // The token, id, display name and email from the external login are sent
                        // along with the button's type for the server to bind.
                        case DralaTix.OAuth.Login.LoginStatus.Success:
                            HealthSteward.ViewModels.AccountBindingRequestViewModel ViewModel = new HealthSteward.ViewModels.AccountBindingRequestViewModel();
                            ViewModel.Token = e.Account.Token;
                            ViewModel.Id = e.Account.Id;
                            ViewModel.DisplayName = e.Account.DisplayName;
                            ViewModel.Email = e.Account.Email;
                            ViewModel.Type = ButtonType;
                            var DataResponse = await AccountServices.Binding(ViewModel);
                            if (!await CheckAuthorization(DataResponse))
                            {
                                return;
                            }
                            // Success updates BindingTypes and the button label, and Binded means
                            // that social account is already bound, so the user is asked to use
                            // another one. A status not listed here does nothing.
                            switch (DataResponse.Data)
                            {
                                case AccountBindingStatus.Success:
                                    // This records the newest bound type.
                                    _ViewModel.BindingType = ButtonType;
                                    ChangeBindingLabelDisplay(ViewModel.Type, false);
                                    break;
                                case AccountBindingStatus.Binded:
                                    await ShowMessage("此社群帳號已被綁定，請更換其他帳號");
                                    break;
                                case AccountBindingStatus.Error:
                                    // The Error status is wrapped in an exception whose message is
                                    // the enum name, so ShowErrorMessage can report it.
                                    await ShowErrorMessage(new Exception(DataResponse.Data.ToString()));
                                    break;
                            }
                            break;
                        // A failed login that carries an error is rethrown to the outer catch,
                        // which shows the cannot-authorize message naming ButtonType. A failure
                        // without an error, and any other status, does nothing.
                        case DralaTix.OAuth.Login.LoginStatus.Failure:
                            if (e.Error != null)
                                throw e.Error;
                            break;
                    }
                }
            }
            catch (Exception Error)
            {
                Logs.LogOfExceptionAsync(Error);
                await ShowMessage($"無法取得 {ButtonType} 的授權");
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
        /// <summary>
        /// 依認證類型改變標籤顯示
        /// </summary>
        /// <param name="ByType">認證類型</param>
        /// <param name="IsLogout">是否為登出</param>
        private void ChangeBindingLabelDisplay(AccountBindingType ByType, bool IsLogout)
        {
            // The buttons decide from BindingTypes whether to bind or unbind, so it follows the text.
            if (IsLogout)
                _ViewModel.BindingTypes.Remove(ByType);
            else if (!_ViewModel.BindingTypes.Contains(ByType))
                _ViewModel.BindingTypes.Add(ByType);
            // On logout the padded login label is restored; otherwise the unbind label is shown.
            // None and Signin have no button and change no text. Remove on an absent type does
            // nothing, and the Contains check before Add keeps BindingTypes free of duplicates.
            if (IsLogout)
            {
                switch (ByType)
                {
                    case AccountBindingType.None:
                        break;
                    case AccountBindingType.Signin:
                        break;
                    case AccountBindingType.Facebook:
                        Button_Facebook.Text = "  Facebook  ";
                        break;
                    case AccountBindingType.GoogleAccount:
                        Button_Google.Text = "  Google  ";
                        break;
                    case AccountBindingType.Line:
                        Button_LINE.Text = "  LINE  ";
                        break;
                    case AccountBindingType.Apple:
                        Button_Apple.Text = "  APPLE  ";
                        break;
                    case AccountBindingType.EvrivexMember:
                        Button_EvrivexCard.Text = " 市民卡 ";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (ByType)
                {
                    case AccountBindingType.Facebook:
                        Button_Facebook.Text = "解除綁定";
                        break;
                    case AccountBindingType.GoogleAccount:
                        Button_Google.Text = "解除綁定";
                        break;
                    case AccountBindingType.Line:
                        Button_LINE.Text = "解除綁定";
                        break;
                    case AccountBindingType.Apple:
                        Button_Apple.Text = "解除綁定";
                        break;
                    case AccountBindingType.EvrivexMember:
                        Button_EvrivexCard.Text = "解除綁定";
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 當進階認證按鈕被按下時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private async void OnImageAdvanceMemberConfirmTapped(object sender, EventArgs e)
        {
            // Only shows an explanation and changes no state.
            await ShowMessage(
                "進階認證會員",
                "進階認證會員需要將您的帳號資料進行實名登記\r\n您可以透過申請加入特定會員並由管理人員核對您的資料以進行進階認證\r\n過認證程可能需要收集您的相關個人資料"
                );
        }
        /// <summary>
        /// 做功
        /// </summary>
        /// <returns></returns>
        protected override async Task DoWork()
        {
            ShowLoadingUI = true;
            try
            {
                // A model that fails TryValidateObject is not saved, and the page stays open.
                if (!await TryValidateObject(_ViewModel))
                {
                    return;
                }
                var DataResponse = await AccountServices.SaveData(_ViewModel);
                if (!await CheckAuthorization(DataResponse))
                {
                    return;
                }
                // The token refresh is awaited before the home page's left menu is rebuilt and the
                // page is popped. An exception at any step keeps the page open and shows the
                // error.
                await LoginServices.ValidationToken(true);
                _HomePage.InitializeLeftMenu();
                await Navigation.PopAsync();
            }
            catch (Exception Error)
            {
                Logs.LogOfExceptionAsync(Error);
                await ShowErrorMessage(Error);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
        /// <summary>
        /// 當「我要加入/查看認證資料」按鈕被按下時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private async void OnApplyCareMemberTapped(object sender, EventArgs e)
        {
            // Needs _HospMemberDataViewModel, which OnTabTapped loads when the care tab opens. An
            // applied member takes the modify path. An old-scheme member is shown the clinic and
            // hospital names and asked whether to apply under the new scheme, and declining ends
            // here.
            bool IsModifyData = _HospMemberDataViewModel.CareMemberApply;
            if (!IsModifyData && _HospMemberDataViewModel.IsOldCareMember)
            {
                string HospitalName = "合約診所：" + _HospMemberDataViewModel.ClinicName + "\r\n照護醫院：" + _HospMemberDataViewModel.HospitalName;
                string Message = HospitalName + "\r\n\r\n您要申請新制會員嗎？";
                if (!await DisplayAlert("您是舊制會員", Message, "我要申請", "現在不要"))
                {
                    return;
                }
                IsModifyData = false;
            }
            ShowLoadingUI = true;
            try
            {
                // The modify path fetches the existing application data and pushes the
                // certification page onto the navigation stack.
                if (IsModifyData)
                {
                    var DataResponse = await CareMemberServices.GetModifyData();
                    if (!await CheckAuthorization(DataResponse))
                    {
                        return;
                    }
                    var Page = new CareMemberCertificationPage(DataResponse.Data);
                    await Navigation.PushAsync(Page);
                }
                else
                {
                    var DataResponse = await CareMemberServices.GetPrepareApplyData();
                    if (!await CheckAuthorization(DataResponse))
                    {
                        return;
                    }
                    // For a new application, each lifestyle description in the prepared data is
                    // set to "無" and the signature to an empty array before the page opens
                    // modally. The page's Completed event refreshes this tab.
                    ViewModels.ApplyCareMemberViewModel ViewModel = DataResponse.Data;
                    ViewModel.LifeArecaDescription = "無";
                    ViewModel.LifeDrinkDescription = "無";
                    ViewModel.LifeSmokeDescription = "無";
                    ViewModel.LifeSportDescription = "無";
                    ViewModel.Signature = new byte[0];
                    ApplyCareMemberPage Page = new ApplyCareMemberPage(ViewModel);
                    Page.Completed += ApplyCareMemberPage_Completed;
                    await Navigation.PushModalAsync(Page);
                }
            }
            catch (Exception Error)
            {
                Logs.LogOfExceptionAsync(Error);
                await ShowErrorMessage(Error);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
        /// <summary>
        /// 當申請會員頁面完成時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private void ApplyCareMemberPage_Completed(object sender, EventArgs e)
        {
            // The button shows the view label at once. OnTabTapped with Tab_CareApply then reloads
            // hospital member data and sets the label again from the server's flags.
            Button_ApplyCareMember.BindingContext = true;
            Button_ApplyCareMember.Text = "查看認證資料";
            OnTabTapped(Tab_CareApply, e);
        }
        /// <summary>
        /// 當按下我要認證時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private async void OnShortMessageConfirmTapped(object sender, EventArgs e)
        {
            // OnShortMessageConfirmPageCompleted pops this modal page when it raises Completed.
            ShortMessageConfirmPage Page = new ShortMessageConfirmPage();
            Page.Completed += OnShortMessageConfirmPageCompleted;
            await Navigation.PushModalAsync(Page);
        }
        /// <summary>
        /// 當我要認證作業完成時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private async void OnShortMessageConfirmPageCompleted(object sender, EventArgs e)
        {
            // The modal is closed before the result is read. Only a confirmed result marks
            // long-care as certified, refreshes the token and rebuilds the home menu.
            await Navigation.PopModalAsync();
            ShortMessageConfirmPage ViewModel = sender as ShortMessageConfirmPage;
            if (ViewModel.Confirmed)
            {
                Label_LongCare.Text = "已認證";
                Label_LongCare.IsVisible = true;
                CapsuleButton_LongCareVerify.IsVisible = false;
                await LoginServices.ValidationToken(true);
                _HomePage.InitializeLeftMenu();
            }
        }
        /// <summary>
        /// 當修改密碼按鈕被按下時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private async void OnModifyPasscodeTapped(object sender, EventArgs e)
        {
            // Changing the passcode needs the Signin binding, so an account bound only through
            // social logins gets a message instead.
            if (!_ViewModel.BindingTypes.Contains(AccountBindingType.Signin))
            {
                await ShowMessage("您的帳號為社群帳號，不可修改密碼");
                return;
            }
            ChangePasscodePage Page = new ChangePasscodePage();
            await Navigation.PushAsync(Page);
        }

        private async void OnHeadImageTapped(object sender, EventArgs e)
        {
            // The head image page receives _ViewModel itself, and only its CompletedSaveData event
            // updates this page's preview.
            HeadImageSetPage Page = new HeadImageSetPage(_ViewModel);
            Page.CompletedSaveData += HeadImageSetPage_CompletedSaveData;
            await Navigation.PushAsync(Page);
        }

        private void HeadImageSetPage_CompletedSaveData(object sender, EventArgs e)
        {
            HeadImageSetPage Page = sender as HeadImageSetPage;
            // A sender that is not a HeadImageSetPage, or one with no selected image, changes
            // nothing.
            if (Page == null || Page.SelectedImage == null)
            {
                return;
            }
            // The chosen image's RowId is stored in the view model and sent with it the next time
            // DoWork calls SaveData, while the preview updates at once.
            _ViewModel.HeadImageRowId = Page.SelectedImage.RowId;
            Image_Head.Source = Globals.GetImageSource(Page.SelectedImage.FileData);
        }

        /// <summary>
        /// Apple follows the same bind-or-unbind rule as the other social buttons but signs in
        /// through IAppleSignInService. On any platform other than iOS the tap does nothing.
        /// </summary>
        private async void Button_Apple_Clicked(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform != Device.iOS)
            {
                return;
            }
            if (_ViewModel.BindingTypes.Contains(AccountBindingType.Apple))
            {
                if (!_ViewModel.HasEmail)
                {
                    await ShowMessage("請先建立一個帳號才能解除綁定");
                    _ViewModel.BindingType = AccountBindingType.Apple;
                    SettingRegisterPage Page = new SettingRegisterPage();
                    Page.Completed += SettingRegisterPage_Completed;
                    await Navigation.PushAsync(Page);
                    return;
                }
                if (!await DisplayAlert("溫馨提醒", "確定解除 APPLE 綁定？", "我確定", "再考慮一下"))
                {
                    return;
                }
                ShowLoadingUI = true;
                try
                {

                    var BindResponse = await AccountServices.Binding(new HealthSteward.ViewModels.AccountBindingRequestViewModel
                    {
                        Type = AccountBindingType.Apple,
                        Remove = true
                    });
                    if (!await CheckAuthorization(BindResponse))
                    {
                        return;
                    }
                    ChangeBindingLabelDisplay(AccountBindingType.Apple, true);
                }
                catch (Exception Error)
                {
                    Logs.LogOfExceptionAsync(Error);
                    await ShowErrorMessage(Error);
                }
                finally
                {
                    ShowLoadingUI = false;
                }
            }
            else
            {
                // On the binding path, a null account from LoginAsync means no authorization data,
                // so the method stops with a message. This branch uses SetLoadingVisibleAsync
                // rather than ShowLoadingUI for the loading indicator.
                DralaTix.OAuth.Account Account = null;
                await SetLoadingVisibleAsync(true);
                try
                {
                    Account = await DependencyService.Get<IAppleSignInService>().LoginAsync();
                    if (Account == null)
                    {
                        await ShowMessage("無法取得 APPLE 授權的資料");
                        return;
                    }
                    HealthSteward.ViewModels.AccountBindingRequestViewModel ViewModel = new HealthSteward.ViewModels.AccountBindingRequestViewModel();
                    ViewModel.Token = Account.Token;
                    ViewModel.Id = Account.Id;
                    ViewModel.DisplayName = Account.DisplayName;
                    ViewModel.Email = Account.Email;
                    ViewModel.Type = AccountBindingType.Apple;
                    var DataResponse = await AccountServices.Binding(ViewModel);
                    if (!await CheckAuthorization(DataResponse))
                    {
                        return;
                    }
                    switch (DataResponse.Data)
                    {
                        case AccountBindingStatus.Success:
                            _ViewModel.BindingType = AccountBindingType.Apple;
                            ChangeBindingLabelDisplay(ViewModel.Type, false);
                            break;
                        case AccountBindingStatus.Binded:
                            await ShowMessage("此社群帳號已被綁定，請更換其他帳號");
                            break;
                        case AccountBindingStatus.Error:
                            await ShowErrorMessage(new Exception(DataResponse.Data.ToString()));
                            break;
                    }
                }
                catch (Exception Error)
                {
                    Logs.LogOfExceptionAsync(Error);
                    await ShowErrorMessage(Error);
                }
                finally
                {
                    await SetLoadingVisibleAsync(false);
                }
            }
        }
        /// <summary>
        /// 當市民卡按鈕被點選時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private async void Button_EvrivexCard_Clicked(object sender, EventArgs e)
        {
            // Unbinding works as for the other buttons. Binding leaves the app: it fetches a
            // request code, keeps it in the static EvrivexCardRequestCode and opens the card login
            // in an external browser, and OnAppearing or DoLoginByAppLinkAsync later completes the
            // binding.
            if (_ViewModel.BindingTypes.Contains(AccountBindingType.EvrivexMember))
            {
                if (!_ViewModel.HasEmail)
                {
                    await ShowMessage("請先建立一個帳號才能解除綁定");
                    _ViewModel.BindingType = AccountBindingType.EvrivexMember;
                    SettingRegisterPage Page = new SettingRegisterPage();
                    Page.Completed += SettingRegisterPage_Completed;
                    await Navigation.PushAsync(Page);
                    return;
                }
                if (!await DisplayAlert("溫馨提醒", "確定解除 市民卡 綁定？", "我確定", "再考慮一下"))
                {
                    return;
                }
                ShowLoadingUI = true;
                try
                {
                    var BindResponse = await AccountServices.Binding(new HealthSteward.ViewModels.AccountBindingRequestViewModel
                    {
                        Type = AccountBindingType.EvrivexMember,
                        Remove = true
                    });
                    if (!await CheckAuthorization(BindResponse))
                    {
                        return;
                    }
                    ChangeBindingLabelDisplay(AccountBindingType.EvrivexMember, true);
                }
                catch (Exception Error)
                {
                    Logs.LogOfExceptionAsync(Error);
                    await ShowErrorMessage(Error);
                }
                finally
                {
                    ShowLoadingUI = false;
                }
            }
            else
            {
                try
                {
                    // The flag blocks a second tap while a card login is pending. OnAppearing,
                    // DoLoginByAppLinkAsync and DoStewardAuthByRequestCode each clear it.
                    if (_EvrivexCardButtonExecuting)
                    {
                        return;
                    }
                    _EvrivexCardButtonExecuting = true;
                    if (App.HasUserProfile)
                    {
                        //進入市政府會員系統前，記下目前使用者的資訊
                        _UserData = App.CurrentUser;
                    }
                    // The same request code is stored and placed in the query string, so the later
                    // exchange in DoStewardAuthByRequestCode uses the value the browser login was
                    // given.
                    EvrivexCardRequestCode = await LoginServices.GetRequestCode();
                    // The query adds fixed service, auth type and return address parameters to the
                    // request code. BrowserLaunchMode.External opens the system browser instead of
                    // an in-app view.
                    await Xamarin.Essentials.Browser.OpenAsync(
                        EvrivexCardUrl +
                        "requestcode=" + EvrivexCardRequestCode +
                        "&service=YOUR_SERVICE_ID" +
                        "&authtype=app" +
                        "&returnurl=https://portal.example/Members/MemeberLogin/StewardBindingLogin",
                        Xamarin.Essentials.BrowserLaunchMode.External);
                }
                catch (Exception Error)
                {
                    Logs.LogOfExceptionAsync(Error);
                    await ShowErrorMessage(Error);
                }
            }
        }
        /// <summary>
        /// 使用授權密文執行管家授權
        /// </summary>
        /// <param name="ByRequestCode">授權密文</param>
        /// <returns></returns>
        private async Task DoStewardAuthByRequestCode(string ByRequestCode)
        {
            // Exchanges the request code for the card holder's data and binds it as EvrivexMember,
            // following the same status handling as the other bind paths.
            ShowLoadingUI = true;
            try
            {
                // The trace logs mark progress and record the user saved before leaving the app;
                // on this page, _UserData is read only here.
                Logs.LogOfTraceAsync(nameof(AccountDataSettingPage), nameof(DoStewardAuthByRequestCode), "1");
                Logs.LogOfTraceAsync(nameof(AccountDataSettingPage), nameof(DoStewardAuthByRequestCode), nameof(_UserData), _UserData);
                var AuthData = await LoginServices.GetBindingDataByRequestCode(ByRequestCode);
                // A null result and an empty IdNo stop with the same message, and otherwise the
                // IdNo becomes the binding Id.
                if (AuthData == null)
                {
                    await ShowMessage("無法取得授權的資料");
                    return;
                }
                if (string.IsNullOrEmpty(AuthData.IdNo))
                {
                    await ShowMessage("無法取得授權的資料");
                    return;
                }
                Logs.LogOfTraceAsync(nameof(AccountDataSettingPage), nameof(DoStewardAuthByRequestCode), "AfterGetData");
                HealthSteward.ViewModels.AccountBindingRequestViewModel ViewModel = new HealthSteward.ViewModels.AccountBindingRequestViewModel();
                ViewModel.Token = AuthData.Token;
                ViewModel.Id = AuthData.IdNo;
                ViewModel.DisplayName = AuthData.Name;
                ViewModel.Email = AuthData.Email;
                ViewModel.Type = AccountBindingType.EvrivexMember;
                Logs.LogOfTraceAsync(nameof(AccountDataSettingPage), nameof(DoStewardAuthByRequestCode), "AfterMixData");
                var DataResponse = await AccountServices.Binding(ViewModel);
                if (!await CheckAuthorization(DataResponse))
                {
                    return;
                }
                // Success records EvrivexMember and shows the unbind label. Binded shows the
                // already-bound message. Error is reported through ShowErrorMessage.
                switch (DataResponse.Data)
                {
                    case AccountBindingStatus.Success:
                        _ViewModel.BindingType = AccountBindingType.EvrivexMember;
                        ChangeBindingLabelDisplay(ViewModel.Type, false);
                        break;
                    case AccountBindingStatus.Binded:
                        await ShowMessage("此社群帳號已被綁定，請更換其他帳號");
                        break;
                    case AccountBindingStatus.Error:
                        await ShowErrorMessage(new Exception(DataResponse.Data.ToString()));
                        break;
                }
            }
            catch (Exception Error)
            {
                Logs.LogOfExceptionAsync(Error);
                await ShowErrorMessage(Error);
            }
            finally
            {
                // Whatever the outcome, the flag and request code are cleared, so a later
                // OnAppearing or DoLoginByAppLinkAsync that starts after this finishes finds no
                // pending code and skips the exchange.
                ShowLoadingUI = false;
                _EvrivexCardButtonExecuting = false;
                EvrivexCardRequestCode = string.Empty;
            }
        }
        /// <summary>
        /// 使用AppLink執行登入
        /// </summary>
        /// <returns></returns>
        public async Task DoLoginByAppLinkAsync()
        {
            // Public entry that lets the card login resume from outside the page, using the same
            // check as OnAppearing. The trace records whether a code is held followed by the flag
            // value, so "TrueTrue" means a binding will run.
            Logs.LogOfTraceAsync(nameof(AccountDataSettingPage), nameof(DoLoginByAppLinkAsync), "BeforeChcek_EvrivexCardRequestCode__EvrivexCardButtonExecuting", (!string.IsNullOrEmpty(EvrivexCardRequestCode)).ToString() + _EvrivexCardButtonExecuting.ToString());
            if (_EvrivexCardButtonExecuting && !string.IsNullOrEmpty(EvrivexCardRequestCode))
            {
                await DoStewardAuthByRequestCode(EvrivexCardRequestCode);
            }
            _EvrivexCardButtonExecuting = false;
        }
        /// <summary>
        /// 當長照認證文字被點選時
        /// </summary>
        /// <param name="sender">傳送者</param>
        /// <param name="e">事件參數</param>
        private async void Label_LongCare_Tapped(object sender, EventArgs e)
        {
            // Tapping the long-care label opens the phone rebinding page modally, and nothing on
            // this page waits for its result.
            ReBindingPhone Page = new ReBindingPhone();
            await Navigation.PushModalAsync(Page);
        }
    }
}
