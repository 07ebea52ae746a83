/*
 * Drives an identity-card check for a scheduled visit: a camera overlay reads text from the card,
 * and the page compares it with the expected ID number before asking the server to authorise the
 * visit. The first constructor stores the ID number, member and schedule row ids and the _IsBegin
 * flag, and starts the shared Tesseract engine. After the user confirms the recognised text, the
 * page posts a VisitRequestViewModel to VisitServices.VisitAuthOCRCode. Depending on _IsBegin, it
 * then either opens VisitDetailPage or broadcasts "Hi2" and closes a modal. The mode buttons leave
 * for SignScreenPage with the same identifiers, and _IsBegin also decides whether closing uses the
 * modal or the regular navigation stack.
 */
using System;
using DralaTix.Tesseract;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Plugin.FirebaseAnalytics;
using Plugin.FirebasePushNotification;
using DralaTix.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IdCardScreenPage : ContentPage
    {
        string _ScheduleRowId;
        public string ScheduleRowId { get => _ScheduleRowId; }
        string _MemberRowId;

        public string MemberRowId { get => _MemberRowId; }
        /// <summary>
        /// When true, the page was opened modally: closing pops the modal, and a successful check
        /// opens VisitDetailPage. When false, closing pops the navigation stack, and success sends
        /// "Hi2" before popping the modal.
        /// </summary>
        bool _IsBegin;
        /// <summary>
        /// Set while a confirmed scan is being checked and posted, so further confirmations return
        /// early; the finally block always clears it.
        /// </summary>
        bool _TesseractLoading = false;
        string _IdNo;
        ITesseractApi _TesseractApi;
        public IdCardScreenPage(string IdNo, string MemberRowId, string ScheduleRowId, bool IsBegin)
        {
            InitializeComponent();
            if (Device.RuntimePlatform == Device.iOS)
            {
                // iPhone10 and iPhone11 model prefixes get 30 top and 20 bottom padding; other iOS
                // models get 20 top only; other platforms keep the XAML padding.
                if(DeviceInfo.DeviceModel.StartsWith("iPhone10")|| DeviceInfo.DeviceModel.StartsWith("iPhone11"))
                {
                    Padding = new Thickness(0, 30, 0, 20);
                }
                else
                {
                    Padding = new Thickness(0, 20, 0, 0);
                }
               
            }
            _IdNo = IdNo;
            _ScheduleRowId = ScheduleRowId;
            _MemberRowId = MemberRowId;
            _IsBegin = IsBegin;

            FingerPaintBtn.Active = false;
            QrCodeModeBtn.Active = false;
            IdCardSreenBtn.Active = true;
            // Initialize is async void, so the constructor returns before the engine finishes
            // loading.
            Initialize();
        }

        public async void Initialize()
        {
            // The engine instance is shared app-wide and is initialised with English and the
            // combined LSTM mode only the first time any page finds it uninitialised.
            _TesseractApi = App.TesseractApiInstance;
            if (!_TesseractApi.Initialized)
            {
                await _TesseractApi.Init("eng", OcrEngineMode.TesseractLstmCombined);
            }
        }
        /// <summary>
        /// Builds the view and mode buttons only, so the identifier fields stay null and _IsBegin
        /// stays false, and Cancel or Back pops the navigation stack.
        /// </summary>
        public IdCardScreenPage(ZXing.Result ByRsult)
        {
            InitializeComponent();

            FingerPaintBtn.Active = false;
            QrCodeModeBtn.Active = false;
            IdCardSreenBtn.Active = true;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (DeviceInfo.DeviceManufacturer.ToLower().Equals("samsung"))
            {
                var displayInfo = DeviceDisplay.MainDisplayInfo;
                int displayWidth = Convert.ToInt32(displayInfo.Width / 2 / displayInfo.Density); // 寬度取1倍
                int displayHight = Convert.ToInt32(displayInfo.Height / 2 / displayInfo.Density); // 高度取1倍
            }
        }
        void FingerPaintMode_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Drops the page's current view before the sign page is pushed.
                Content = null;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Passes false as the fifth argument; QrCodeMode_Clicked omits it and takes
                    // SignScreenPage's default.
                    var AppPage = new SignScreenPage(_IdNo, MemberRowId, ScheduleRowId, _IsBegin, false);
                    NavigationPage.SetHasNavigationBar(AppPage, false);
                    await Navigation.PushAsync(AppPage);
                });
            }
            catch (Exception ex)
            {
                // Only the scheduling call is inside this try; exceptions thrown inside the lambda
                // happen later on the main thread and are not caught here.
                Logs.LogOfExceptionAsync(ex);
                throw ex;
            }
        }
        void QrCodeMode_Clicked(object sender, EventArgs e)
        {
            try
            {
                Content = null;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var AppPage = new SignScreenPage(_IdNo, MemberRowId, ScheduleRowId, _IsBegin);
                    NavigationPage.SetHasNavigationBar(AppPage, false);
                    await Navigation.PushAsync(AppPage);
                });
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                throw ex;
            }
        }
        async void SignCancel_Clicked(object sender, EventArgs e)
        {
            if (_IsBegin)
            {
                await Navigation.PopModalAsync();
            }
            else
            {
                await Navigation.PopAsync();
            }
        }
        async void overlayView_PhotoTesseracted(object sender, string e)
        {
            // The first button returns true; choosing the second returns false, so nothing further
            // happens and the user can scan again.
            var rb = await DisplayAlert("掃描結果", "分析的文字：" + e, "正確", "重新掃描");

            if (rb)
            {
                Logs.LogOfTraceAsync("IdCardScreenPage", "overlayView_PhotoTesseracted", "Start");
                // Checked only after the dialog closes, so two results confirmed quickly cannot
                // both post.
                if (_TesseractLoading)
                {
                    Logs.LogOfTraceAsync("IdCardScreenPage", "overlayView_PhotoTesseracted", "_TesseractLoading");
                    return;
                }
                _TesseractLoading = true;
                try
                {
                    // Surrounding spaces are trimmed, but the comparison is exact and
                    // case-sensitive. The mismatch alert returns through finally, which clears the
                    // flag.
                    if (e.Trim() != _IdNo)
                    {
                        await DisplayAlert("比對結果", "該身份證字號與訪視對象不符，請重新掃描。", "OK");
                        return;
                    }
                    VisitRequestViewModel VisitRequestViewModel = new VisitRequestViewModel();
                    VisitRequestViewModel.ScheduleRowId = _ScheduleRowId;
                    VisitRequestViewModel.MemberRowId = _MemberRowId;
                    VisitRequestViewModel.IsBegin = _IsBegin;
                    Logs.LogOfTraceAsync("IdCardScreenPage", "overlayView_PhotoTesseracted", "BeforePost");
                    var Result = await VisitServices.VisitAuthOCRCode(VisitRequestViewModel);
                    try
                    {
                        Logs.LogOfTraceAsync("IdCardScreenPage", "overlayView_PhotoTesseracted", "PostResult:" + Result.Data);
                        // Only this exact message text from the server counts as failure and is
                        // shown to the user; any other Data value is treated as success and is
                        // passed to VisitDetailPage as its first argument.
                        if (Result.Data != "條碼過期或無效，請重新產生條碼後再試一次。")
                        {
                            if (_IsBegin)
                            {
                                Logs.LogOfTraceAsync("IdCardScreenPage", "overlayView_PhotoTesseracted", "IsBegin");
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await Navigation.PushAsync(new VisitDetailPage(Result.Data, VisitRequestViewModel.MemberRowId, "Visit"));
                                });
                            }
                            else
                            {
                                Logs.LogOfTraceAsync("IdCardScreenPage", "overlayView_PhotoTesseracted", "NotBegin");
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    // Subscribers to "Hi2" on IdCardScreenPage receive the member
                                    // row id before the modal closes.
                                    MessagingCenter.Send<IdCardScreenPage, string>(this, "Hi2", _MemberRowId);
                                    await Navigation.PopModalAsync();
                                });
                            }
                        }
                        else
                        {
                            await DisplayAlert("", Result.Data, "我知道了");
                        }
                    }
                    catch (Exception ex)
                    {
                        // This inner handler covers processing of the server result; the outer one
                        // covers building and sending the request.
                        Logs.LogOfExceptionAsync(ex);
                        await DisplayAlert("", "發生不明錯誤，請稍後再試", "我知道了");
                    }


                }
                catch (Exception ex)
                {
                    Logs.LogOfExceptionAsync(ex);
                    await DisplayAlert("", "發生不明錯誤，請稍後再試", "我知道了");
                }
                finally
                {
                    _TesseractLoading = false;
                }

            }
        }

        /// <summary>
        /// Closes the page the same way it was opened, modal when _IsBegin is true, and returns
        /// true so the default back handling does not run.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (_IsBegin)
            {
                // The pop is not awaited, so true is returned at once and the default back
                // navigation does not also run.
                Navigation.PopModalAsync();
            }
            else
            {
                Navigation.PopAsync();
            }
            return true;
        }

        async void overlayView_alertMessage(object sender, string e)
        {
            // Shows any text the overlay reports through its alertMessage event.
            await DisplayAlert("message", e, "OK");
        }

    }


}
