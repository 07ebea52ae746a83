/*
 * Runs a care circle screen with two tabs, one listing people the user follows and one listing
 * people who follow the user, plus a follow code the user can show or share. A tab tap stores the
 * chosen tab in _CurrentTabType, and SetCurrentMainContent rebuilds the main area and the tab
 * icons from it. The code and its expiry sit in static fields shared by every page instance.
 * LoadQRCode fetches them only when they are missing or expired, and ClearQRCode resets them.
 * Device timers refresh the remaining time until the shared _TimerStop flag is set.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaTix.Net;
using System.Net;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleSettingPage : StandardPage
    {
        /// <summary>
        /// The selected tab, which SetCurrentMainContent reads to choose the content and filled or
        /// small icons.
        /// </summary>
        CareCircleSettingTabButtonType _CurrentTabType;
        /// <summary>
        /// One stop flag for every timer this page starts; each TimerCallback checks it on its next
        /// tick and ends its timer when it is true.
        /// </summary>
        bool _TimerStop;

        /// <summary>
        /// Static, so a fetched code outlives this page instance and is reused by later ones until
        /// it expires or ClearQRCode runs.
        /// </summary>
        static string _CurrentQRCode;
        /// <summary>
        /// Null means there is no usable code, which forces a fetch and makes timer ticks skip the
        /// countdown update.
        /// </summary>
        static DateTime? _QRCodeExpiredDateTime;

        /// <summary>
        /// Called by UserProfile.Clear, so the next account never shows this account's code.
        /// </summary>
        public static void ClearQRCode()
        {
            _CurrentQRCode = null;
            // A null expiry is what makes the next code tap fetch again.
            _QRCodeExpiredDateTime = null;
        }

        public CareCircleSettingPage()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it uses the named XAML elements that
            // InitializeComponent assigns.
            Initialize();

            QRCodeView.CodeVisible = true;
            QRCodeView.CodeTitle = "關注碼：";

            SvgImage_InfoIcon.Source = SvgImages.Alert;
        }

        void Initialize()
        {
            ImageItemView_QRCode.ImageSource = SvgImages.QrCode;
            ImageItemView_ShareQRCode.ImageSource = SvgImages.Share_Line;

            // The buttons are built before _CurrentTabType is assigned below, so
            // SetCurrentMainContent re-applies every icon from the chosen tab afterwards.
            SetFootViewTabButton();
            _CurrentTabType = CareCircleSettingTabButtonType.TraceList;
            SetCurrentMainContent();

            // The code overlay starts hidden and is shown only after a code tap finds a cached
            // expiry.
            ShowAlertView = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Clears the flag set by OnDisappearing so the half-second countdown timer keeps
            // ticking while the page is visible.
            _TimerStop = false;
            Device.StartTimer(TimeSpan.FromSeconds(0.5), TimerCallback);
        }

        void SetFootViewTabButton()
        {
            // One recognizer serves both tabs; the handler tells them apart by the tapped view's
            // BindingContext.
            TapGestureRecognizer Tab_TapGestureRecognizer = new TapGestureRecognizer();
            Tab_TapGestureRecognizer.Tapped += FootContentViewTabButton_Tapped;

            //1. FriendFollowed
            TabItemView FriendFollowed_TabItemView = new TabItemView();
            FriendFollowed_TabItemView.Text = "我的親友";
            if (_CurrentTabType == CareCircleSettingTabButtonType.TraceList)
                FriendFollowed_TabItemView.SvgIcon = SvgImages.FriendFollowedFilled;
            else
                FriendFollowed_TabItemView.SvgIcon = SvgImages.FriendFollowedSmall;
            // The tap handler and SetCurrentMainContent cast this BindingContext to
            // CareCircleSettingTabButtonType to identify the tab.
            FriendFollowed_TabItemView.BindingContext = SettingTabButtonType.TraceList;
            FriendFollowed_TabItemView.GestureRecognizers.Add(Tab_TapGestureRecognizer);

            //2. FriendFollowing
            TabItemView FriendFollowing_TabItemView = new TabItemView();
            FriendFollowing_TabItemView.Text = "關注我的人";
            if (_CurrentTabType == CareCircleSettingTabButtonType.TraceMeList)
                FriendFollowing_TabItemView.SvgIcon = SvgImages.FriendFollowingFilled;
            else
                FriendFollowing_TabItemView.SvgIcon = SvgImages.FriendFollowingSmall;

            FriendFollowing_TabItemView.BindingContext = SettingTabButtonType.TraceMeList;
            FriendFollowing_TabItemView.GestureRecognizers.Add(Tab_TapGestureRecognizer);

            //Add
            Grid_FootTabButton.Children.Clear();
            // Column 0 holds the followed tab and column 1 the following tab; the Clear above
            // keeps repeated calls from stacking views.
            Grid_FootTabButton.Children.Add(FriendFollowed_TabItemView, 0, 0);
            Grid_FootTabButton.Children.Add(FriendFollowing_TabItemView, 1, 0);
        }

        void SetCurrentMainContent()
        {
            ContentView PageContent = null;
            // Each call drops the old content and creates a new view, so calling it again, as
            // after an add, replaces the list with a fresh instance.
            Current_MainContent.Children.Clear();

            switch (_CurrentTabType)
            {
                case CareCircleSettingTabButtonType.TraceList:
                    // Followed tab: the content spans two grid rows, the add button shows, and the
                    // info, code and share icons are hidden.
                    Grid.SetRowSpan(Current_MainContent, 2);
                    ShowAddButton = true;

                    PageContent = new CareCircleTraceListContentView(this);

                    Current_MainContent.Children.Add(PageContent);
                    SvgImage_InfoIcon.IsVisible = false;
                    ImageItemView_QRCode.IsVisible = false;
                    ImageItemView_ShareQRCode.IsVisible = false;
                    break;

                case CareCircleSettingTabButtonType.TraceMeList:
                    // Following tab: the content spans one row, the add button hides, and the
                    // info, code and share icons appear.
                    Grid.SetRowSpan(Current_MainContent, 1);
                    ShowAddButton = false;

                    PageContent = new CareCircleTraceMeListContentView(this);

                    Current_MainContent.Children.Add(PageContent);
                    SvgImage_InfoIcon.IsVisible = true;
                    ImageItemView_QRCode.IsVisible = true;
                    ImageItemView_ShareQRCode.IsVisible = true;
                    break;
            }

            //Change Icon By Type
            var Children = Grid_FootTabButton.Children;
            // For example, picking the following tab sets FriendFollowingFilled on its button and
            // FriendFollowedSmall on the other.
            for (int i = 0; i < Children.Count; i++)
            {
                TabItemView itemView = (TabItemView)Children[i];

                if ((CareCircleSettingTabButtonType)itemView.BindingContext == CareCircleSettingTabButtonType.TraceList)
                {
                    if (_CurrentTabType == CareCircleSettingTabButtonType.TraceList)
                        itemView.SvgIcon = SvgImages.FriendFollowedFilled;
                    else
                        itemView.SvgIcon = SvgImages.FriendFollowedSmall;
                }

                if ((CareCircleSettingTabButtonType)itemView.BindingContext == CareCircleSettingTabButtonType.TraceMeList)
                {
                    if (_CurrentTabType == CareCircleSettingTabButtonType.TraceMeList)
                        itemView.SvgIcon = SvgImages.FriendFollowingFilled;
                    else
                        itemView.SvgIcon = SvgImages.FriendFollowingSmall;
                }
            }
        }

        void FootContentViewTabButton_Tapped(object sender, EventArgs e)
        {
            // This depends on the sender being a ContentView whose BindingContext was set in
            // SetFootViewTabButton.
            CareCircleSettingTabButtonType buttonType = (CareCircleSettingTabButtonType)((ContentView)sender).BindingContext;
            _CurrentTabType = buttonType;
            SetCurrentMainContent();
        }

        protected override async void DoAdd()
        {
            var page = new CareCircleAddPage();
            // The current tab's content is rebuilt when the add page reports completion.
            page.AddCompleted += Page_AddCompleted;
            await Navigation.PushAsync(page);
        }

        void Page_AddCompleted(object sender, EventArgs e)
        {
            SetCurrentMainContent();
        }

        async void SvgImage_InfoIcon_OnTapped(object sender, EventArgs e)
        {
            // Tells the user that giving the follow code to relatives lets them see the user's
            // activity.
            await this.ShowMessage("當你將關注碼提供給予親友時，表示已同意親友可以看見您的動態");
        }

        async void FontImageView_QRCode_OnTapped(object sender, EventArgs e)
        {
            await SetLoadingVisibleAsync(true);

            DateTime CurrentDateTime = DateTime.Now;

            try
            {
                // A fetch happens when nothing is cached or the cached expiry is at or before now.
                // An expiry 30 seconds past triggers a fetch; one 30 seconds ahead reuses the
                // cache.
                bool load = false;

                //1. 尚未載入過任何QRCode
                if (string.IsNullOrEmpty(_CurrentQRCode) || !_QRCodeExpiredDateTime.HasValue)
                    load = true;

                //2. QRCode已超時
                if (_QRCodeExpiredDateTime.HasValue)
                {
                    if (_QRCodeExpiredDateTime <= CurrentDateTime)
                        load = true;
                }

                if (load)
                {
                    // LoadQRCode is async void, so the caller awaits this source instead.
                    // LoadQRCode completes it with the fetched pair, or with null on a non-OK
                    // response.
                    TaskCompletionSource<Tuple<string, DateTime>> Source = new TaskCompletionSource<Tuple<string, DateTime>>();
                    LoadQRCode(Source);
                    await Source.Task;
                }
            }
            catch (Exception er)
            {
                er.LogOfExceptionAsync();
                await ShowErrorMessage(er);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }

            // With no cached expiry, as after a failed first fetch, there is nothing to show and
            // the method exits.
            if (!_QRCodeExpiredDateTime.HasValue)
                return;

            _TimerStop = false;
            // Starts a one-second timer beside any timer started by OnAppearing; all of them stop
            // on the same flag.
            Device.StartTimer(TimeSpan.FromSeconds(1), TimerCallback);
            Device.BeginInvokeOnMainThread(() =>
            {
                QRCodeView.Code = _CurrentQRCode;
                // The remaining time is measured from now, so an expiry 90 seconds away shows
                // about 90 seconds, and the running timers keep recomputing it.
                QRCodeView.ExpireTimeSpan = _QRCodeExpiredDateTime.Value - DateTime.Now;
                ShowAlertView = true;
            });
        }



        protected override void OnDisappearing()
        {
            // Every countdown timer ends on its next tick.
            _TimerStop = true;
            base.OnDisappearing();
        }

        async void FontImageView_ShareQRCode_OnTapped(object sender, EventArgs e)
        {
            await SetLoadingVisibleAsync(true);

            DateTime CurrentDateTime = DateTime.Now;
            bool load = false;

            try
            {
                //1. 尚未載入過任何QRCode
                if (string.IsNullOrEmpty(_CurrentQRCode) || !_QRCodeExpiredDateTime.HasValue)
                    load = true;

                //2. QRCode已超時
                if (_QRCodeExpiredDateTime.HasValue)
                {
                    if (_QRCodeExpiredDateTime <= CurrentDateTime)
                        load = true;
                }

                if (load)
                {
                    TaskCompletionSource<Tuple<string, DateTime>> Source = new TaskCompletionSource<Tuple<string, DateTime>>();
                    LoadQRCode(Source);
                    await Source.Task;
                }
            }
            catch (Exception er)
            {
                er.LogOfExceptionAsync();
                await ShowErrorMessage(er);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }

            // Both values are checked because a failed first fetch leaves them null.
            if (string.IsNullOrEmpty(_CurrentQRCode) || !_QRCodeExpiredDateTime.HasValue)
                return;

            // Sends the code as plain text through the platform share sheet, titled with the
            // current user's name.
            await Xamarin.Essentials.Share.RequestAsync(new Xamarin.Essentials.ShareTextRequest
            {
                Title = $"{App.CurrentUser.Name}的關注碼",
                Text = _CurrentQRCode
            });
        }

        async void LoadQRCode(TaskCompletionSource<Tuple<string, DateTime>> BySource)
        {
            // Item1 of the response data is the code and Item2 is its expiry, as stored below.
            DataResponse<Tuple<string, DateTime>> Response = await CareCircleServices.GetQRCode();

            // On any status other than OK, the cache is left unchanged and the waiting caller
            // resumes with a null result.
            if (Response.StatusCode != HttpStatusCode.OK)
            {
                await this.ShowMessage("無法取得條碼資料");
                if (BySource != null)
                    BySource.TrySetResult(null);
                return;
            }

            // The static cache is written before the source completes, so the caller reads the new
            // values once its await returns.
            _CurrentQRCode = Response.Data.Item1;
            _QRCodeExpiredDateTime = Response.Data.Item2;

            if (BySource != null)
                BySource.TrySetResult(Response.Data);
        }

        bool TimerCallback()
        {
            // Returning false tells Device.StartTimer to stop repeating; returning true schedules
            // another tick.
            if (_TimerStop)
                return false;

            // Without a cached expiry, a tick only keeps the timer alive.
            if (_QRCodeExpiredDateTime.HasValue)
                QRCodeView.ExpireTimeSpan = _QRCodeExpiredDateTime.Value - DateTime.Now;

            return true;
        }

        protected override void DoAlertViewEmptyAreaTapped()
        {
            // Closing the overlay also stops the half-second timer from OnAppearing, until the
            // page appears again or the code is tapped.
            ShowAlertView = false;
            _TimerStop = true;
        }
    }
}
