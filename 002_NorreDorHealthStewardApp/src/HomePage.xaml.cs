/*
 * Drives the app's home screen: a role-dependent set of bottom tabs with matching content views, a
 * slide-out side menu, the bell's unread dot, a QR code popup with a live countdown, and push
 * notification handlers. Initialize fills two dictionaries keyed by TabType with tab items and
 * content views. InitializeLeftMenu then mirrors them as menu items and wires their click and
 * badge events, so it must run after the dictionaries are filled. Every tab switch goes through
 * OnTabItemTapped, which tracks the shown tab in _CurrentTab. OnNotificationOpened stores news
 * targets in the static LinkTarget map, which OnAppearing drains through LinkToAssignedPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthStewardApp.ViewModels;
using DralaTix;
using DralaTix.Net;
using System.Net;
using NorreDor.HealthStewardApp.Services;
using FFImageLoading.Svg.Forms;
using System.ComponentModel;
using NorreDor.HealthSteward.ViewModels;
using System.Collections.Generic;
using System.Linq;
using NorreDor.HealthSteward;
using Plugin.FirebasePushNotification;
using System.Text;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 系統的首頁。
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : StandardPage
    {
        /// <summary>
        /// Row model for a notice entry. It copies fields from a NoticeData, turns the publish time
        /// into a Chinese relative-age label, and renders unread entries in bold.
        /// </summary>
        private class RightNoticeItem: ViewModelBase
        {
            #region #欄位
            private Boolean _Read;
            #endregion

            #region #屬性
            public MemberNoticeType MemberNoticeType { get; }
            
            public string Type { get; }

            public string TimeSpan { get; }
            
            public string RowId { get; }

            public string Content { get; }

            public Boolean Read
            {
                get { return _Read; }
                // Raises the change for FontAttributes rather than for Read, because
                // FontAttributes is derived from Read and has no setter of its own.
                set
                {
                    _Read = value;
                    OnPropertyChanged(nameof(FontAttributes));
                }
            }

            public FontAttributes FontAttributes
            {
                get
                {
                    // Unread entries are bold and read ones are plain.
                    if (Read)
                        return FontAttributes.None;
                    else
                        return FontAttributes.Bold;
                }
            }

            /// <summary>
            /// 使用者可擴充設定的選用物件。
            /// </summary>
            public object Tag { get; set; }
            #endregion

            #region #建構
            /// <summary>
            /// <see cref="RightNoticeItem"/> 建構。
            /// </summary>
            public RightNoticeItem(NoticeData ByData)
            {
                // Type holds the Description attribute text of the notice's enum value, while
                // MemberNoticeType keeps the raw value.
                var MemberType = ByData.Type.GetAttribute<DescriptionAttribute>();
                MemberNoticeType = ByData.Type;
                Type = MemberType.Description;
                RowId = ByData.RowId;
                Content = ByData.Content;
                // Assigns the field directly, so building an item raises no property change.
                _Read = ByData.Read;

                // DateTime.MinValue marks an absent publish time, and TimeSpan then stays null.
                if (ByData.PublishDateTime != DateTime.MinValue)
                {
                    // Age is taken against local DateTime.Now. Past 29.5 days it counts in 30-day
                    // months, and once months exceed 11.5 it counts in years.
                    var Duration = DateTime.Now - ByData.PublishDateTime;
                    // Example: 40 days gives Months 1.33, which rounds to "1 月前". 400 days gives
                    // Months 13.33, which is above 11.5, so 13.33 / 12 = 1.11 rounds to "1 年前".
                    if (Duration.TotalDays > 29.5)
                    {
                        var Months = Duration.TotalDays / 30.0;
                        if (Months > 11.5)
                        {
                            var D = Convert.ToInt32(Math.Round(Months / 12, 0));
                            TimeSpan = $"{D} 年前";
                        }
                        else
                        {
                            var M = Convert.ToInt32(Math.Round(Months, 0));
                            TimeSpan = $"{M} 月前";
                        }
                    }
                    else if (Duration.TotalHours > 11.5)
                    {
                        var D = Convert.ToInt32(Math.Round(Duration.TotalDays, 0));
                        TimeSpan = $"{D} 天前";
                    }
                    else if (Duration.TotalHours >= 1)
                    {
                        var H = Convert.ToInt32(Math.Round(Duration.TotalHours, 0));
                        TimeSpan = $"{H} 小時前";
                    }
                    else if (Duration.TotalMinutes >= 1)
                    {
                        var M = Convert.ToInt32(Math.Round(Duration.TotalMinutes, 0));
                        TimeSpan = $"{M} 分鐘前";
                    }
                    else
                    {
                        var S = Convert.ToInt32(Math.Round(Duration.TotalSeconds, 0));
                        TimeSpan = $"{S} 秒鐘前";
                    }

                }
            }
            #endregion
        }
        #region #欄位

        /// <summary>
        /// None is the "no tab selected" value. Each value is stored as the BindingContext of a tab
        /// item and its menu item, and the handlers cast it back.
        /// </summary>
        private enum TabType
        {
            None,
            News,
            Dashboard,
            Calendar,
            Family,
            Member,
        }
        
        /// <summary>
        /// The push plugin's shared instance. The constructor wires its opened, received and action
        /// events.
        /// </summary>
        private IFirebasePushNotification _NoticeCenter;
        /// <summary>
        /// Static, so pending deep-link targets outlive any single HomePage instance. It holds at
        /// most one value per UriLinkTarget. OnNotificationOpened fills it, and LinkToAssignedPage
        /// removes entries one at a time.
        /// </summary>
        public static Dictionary<UriLinkTarget, string> LinkTarget { get; set; } = new Dictionary<UriLinkTarget, string>();
        /// <summary>
        /// False until the first OnAppearing, which uses it to run the one-time tab selection and
        /// badge load.
        /// </summary>
        private Boolean _Showned;
        /// <summary>
        /// The tab whose content is visible. None means nothing is selected yet, and OnChangeRole
        /// resets it to None so the News tab can be selected again.
        /// </summary>
        private TabType _CurrentTab;
        /// <summary>
        /// Content views per tab. Family has a tab item but no content view, so lookups check
        /// ContainsKey first.
        /// </summary>
        private Dictionary<TabType, TabContentView> _TabContentViews;
        private Dictionary<TabType, TabItemView> _TabItemViews;

        /// <summary>
        /// Each page is created on first use from the menu and reused afterwards.
        /// </summary>
        private SettingPage _SettingPage;
        private HospitalVisitDataPage _HospitalVisitDataPage;
        private VersionInformationListPage _VersionInformationListPage;
        /// <summary>
        /// The single popup instance, shown through AlertView and refreshed through its Refresh
        /// event.
        /// </summary>
        private QRCodeView _QRCodeView;
        /// <summary>
        /// TimerCallback reads this on every tick. Setting it true ends the countdown timer at its
        /// next tick.
        /// </summary>
        private Boolean _TimerStop;
        /// <summary>
        /// The last code from the server. It and the expiry below change only when LoadQRCode
        /// succeeds.
        /// </summary>
        private String _CurrentQRCode;
        /// <summary>
        /// Null means no code has been loaded yet.
        /// </summary>
        private DateTime? _QRCodeExpiredDateTime;

        #endregion

        #region #建構
        /// <summary>
        /// <see cref="HomePage"/> 建構。
        /// </summary>
        public HomePage()
        {
            // InitializeComponent creates the named grids and menu items that Initialize and
            // InitializeLeftMenu use, so it must run first.
            InitializeComponent();
            _NoticeCenter = Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current;
            _NoticeCenter.OnNotificationOpened += OnNotificationOpened;
            _NoticeCenter.OnNotificationReceived += OnNotificationReceived;
            _NoticeCenter.OnNotificationAction += OnNotificationAction;

            // The dictionaries must exist before Initialize fills them. Without a signed-in user,
            // Initialize returns early and they stay empty.
            _TabContentViews = new Dictionary<TabType, TabContentView>();
            _TabItemViews = new Dictionary<TabType, TabItemView>();
            Initialize();
            _CurrentTab = TabType.None;

            _QRCodeView = new QRCodeView();
            // The popup's refresh request fetches a new code through QRCodeView_Refresh.
            _QRCodeView.Refresh += QRCodeView_Refresh;

            MainContent.BackgroundColor = ColorPicker.Background;
            HeaderView.BackgroundColor = ColorPicker.Background;
            // Only iOS gets a 20-unit top margin on the side menu grid.
            if (Device.RuntimePlatform == "iOS")
            {
                Grid_LeftMenu.Margin = new Thickness(0, 20, 0, 0);
            }
        }
        /// <summary>
        /// LoadQRCode is async void and cannot be awaited directly, so this handler waits on the
        /// TaskCompletionSource that LoadQRCode completes.
        /// </summary>
        private async void QRCodeView_Refresh(object sender, EventArgs e)
        {
            TaskCompletionSource<Tuple<string, DateTime>> Source = new TaskCompletionSource<Tuple<string, DateTime>>();
            LoadQRCode(Source);
            // If LoadQRCode fails, it completes Source with null, and the view keeps its old code.
            await Source.Task;

            // Popup properties are set on the main thread. The remaining time is the stored expiry
            // minus the current time.
            Device.BeginInvokeOnMainThread(() =>
            {
                _QRCodeView.Code = _CurrentQRCode;
                _QRCodeView.ExpireTimeSpan = _QRCodeExpiredDateTime.Value - DateTime.Now;
            });
        }
        #endregion

        #region #方法
        /// <summary>
        /// Rebuilds the tabs for the current role. Personal gets News, Dashboard, Family (no
        /// content view) and Calendar. LongTermCarer and Family get News, a hospital Dashboard,
        /// Calendar and Member. EvrivexLongTermCare gets News and Dashboard. Any other role gets no
        /// tabs. Every content view is then added hidden over the full area of Grid_MainContent.
        /// </summary>
        private void Initialize()
        {
            var Profile = App.CurrentUser;
            // With no signed-in user nothing is cleared, so any previous tabs stay in place.
            if (Profile == null) return;
            
            ShowRingButton = true;
            // Clears both dictionaries and both grids first. Otherwise a second call, such as
            // after a role change, would throw on duplicate dictionary keys and stack duplicate
            // views.
            _TabItemViews.Clear();
            _TabContentViews.Clear();
            Grid_MainContent.Children.Clear();

            // ToList takes a snapshot of the children, so removing them does not change the
            // collection being iterated.
            foreach (var CurrentView in Grid_Tabs.Children.ToList())
                Grid_Tabs.Children.Remove(CurrentView);

            TabItemView TabItemView;
            TabContentView TabContentView;

            switch (Profile.CurrentRole)
            {
                case Role.Personal:
                    TabItemView = new TabItemView();
                    TabItemView.BindingContext = TabType.News;
                    TabItemView.Text = "消息";
                    // Only the Personal tabs get TabItemClick, which only restyles icons.
                    // InitializeLeftMenu later adds OnTabItemTapped, which does the switching, to
                    // the tab items of every role.
                    TabItemView.Clicked += TabItemClick;
                    SetTabStyle(TabItemView, false);
                    TabItemView.SetValue(Grid.ColumnProperty, 0);
                    TabItemView.SetValue(Grid.RowProperty, 0);
                    Grid_Tabs.Children.Add(TabItemView);
                    _TabItemViews.Add(TabType.News, TabItemView);
                    TabContentView = new NewsTabContentView(this);
                    _TabContentViews.Add(TabType.News, TabContentView);

                    TabItemView = new TabItemView();
                    TabItemView.BindingContext = TabType.Dashboard;
                    TabItemView.Text = "儀表板";
                    TabItemView.Clicked += TabItemClick;
                    SetTabStyle(TabItemView, false);
                    TabItemView.SetValue(Grid.ColumnProperty, 1);
                    TabItemView.SetValue(Grid.RowProperty, 0);
                    Grid_Tabs.Children.Add(TabItemView);
                    _TabItemViews.Add(TabType.Dashboard, TabItemView);
                    TabContentView = new MainBoardTabContentView(this);
                    _TabContentViews.Add(TabType.Dashboard, TabContentView);

                    TabItemView = new TabItemView();
                    TabItemView.BindingContext = TabType.Family;
                    TabItemView.Text = "親友";
                    TabItemView.Clicked += TabItemClick;
                    SetTabStyle(TabItemView, false);
                    TabItemView.SetValue(Grid.ColumnProperty, 2);
                    TabItemView.SetValue(Grid.RowProperty, 0);
                    Grid_Tabs.Children.Add(TabItemView);
                    // Family gets a tab item but no content view, because tapping it pushes a
                    // separate page.
                    _TabItemViews.Add(TabType.Family, TabItemView);

                    TabItemView = new TabItemView();
                    TabItemView.BindingContext = TabType.Calendar;
                    TabItemView.Text = "行事曆";
                    TabItemView.Clicked += TabItemClick;
                    SetTabStyle(TabItemView, false);
                    TabItemView.SetValue(Grid.ColumnProperty, 3);
                    TabItemView.SetValue(Grid.RowProperty, 0);
                    Grid_Tabs.Children.Add(TabItemView);
                    _TabItemViews.Add(TabType.Calendar, TabItemView);
                    TabContentView = new CalendarTabContentView(this);
                    _TabContentViews.Add(TabType.Calendar, TabContentView);
                    break;
                // LongTermCarer and Family share one layout, with a hospital dashboard and a
                // Member tab.
                case Role.LongTermCarer:
                case Role.Family:
                    TabItemView = new TabItemView();
                    TabItemView.BindingContext = TabType.News;
                    TabItemView.Text = "消息";
                    SetTabStyle(TabItemView, false);
                    TabItemView.SetValue(Grid.ColumnProperty, 0);
                    TabItemView.SetValue(Grid.RowProperty, 0);
                    Grid_Tabs.Children.Add(TabItemView);
                    _TabItemViews.Add(TabType.News, TabItemView);
                    TabContentView = new NewsTabContentView(this);
                    _TabContentViews.Add(TabType.News, TabContentView);

                    TabItemView = new TabItemView();
                    TabItemView.BindingContext = TabType.Dashboard;
                    TabItemView.Text = "儀表板";
                    SetTabStyle(TabItemView, false);
                    TabItemView.SetValue(Grid.ColumnProperty, 1);
                    TabItemView.SetValue(Grid.RowProperty, 0);
                    Grid_Tabs.Children.Add(TabItemView);
                    _TabItemViews.Add(TabType.Dashboard, TabItemView);
                    TabContentView = new HospitalMainBoardContentView(this);
                    _TabContentViews.Add(TabType.Dashboard, TabContentView);

                    TabItemView = new TabItemView();
                    TabItemView.BindingContext = TabType.Calendar;
                    TabItemView.Text = "行事曆";
                    SetTabStyle(TabItemView, false);
                    TabItemView.SetValue(Grid.ColumnProperty, 2);
                    TabItemView.SetValue(Grid.RowProperty, 0);
                    Grid_Tabs.Children.Add(TabItemView);
                    _TabItemViews.Add(TabType.Calendar, TabItemView);
                    TabContentView = new CalendarTabContentView(this);
                    _TabContentViews.Add(TabType.Calendar, TabContentView);

                    TabItemView = new TabItemView();
                    TabItemView.BindingContext = TabType.Member;
                    TabItemView.Text = "會員";
                    SetTabStyle(TabItemView, false);
                    TabItemView.SetValue(Grid.ColumnProperty, 3);
                    TabItemView.SetValue(Grid.RowProperty, 0);
                    Grid_Tabs.Children.Add(TabItemView);
                    _TabItemViews.Add(TabType.Member, TabItemView);
                    TabContentView = new MemberTabContentView(this);
                    _TabContentViews.Add(TabType.Member, TabContentView);
                    break;

                case Role.EvrivexLongTermCare:
                    TabItemView = new TabItemView();
                    TabItemView.BindingContext = TabType.News;
                    TabItemView.Text = "消息";
                    SetTabStyle(TabItemView, false);
                    TabItemView.SetValue(Grid.ColumnProperty, 0);
                    // Each of the two tabs spans two grid columns, so together they fill the same
                    // width as four single tabs.
                    TabItemView.SetValue(Grid.ColumnSpanProperty, 2);
                    TabItemView.SetValue(Grid.RowProperty, 0);
                    Grid_Tabs.Children.Add(TabItemView);
                    _TabItemViews.Add(TabType.News, TabItemView);
                    TabContentView = new NewsTabContentView(this);
                    _TabContentViews.Add(TabType.News, TabContentView);

                    TabItemView = new TabItemView();
                    TabItemView.BindingContext = TabType.Dashboard;
                    TabItemView.Text = "儀表板";
                    SetTabStyle(TabItemView, false);
                    TabItemView.SetValue(Grid.ColumnProperty, 2);
                    TabItemView.SetValue(Grid.ColumnSpanProperty, 2);
                    TabItemView.SetValue(Grid.RowProperty, 0);
                    Grid_Tabs.Children.Add(TabItemView);
                    _TabItemViews.Add(TabType.Dashboard, TabItemView);
                    TabContentView = new EvrivexMainBoardTabContentView(this);
                    _TabContentViews.Add(TabType.Dashboard, TabContentView);
                    break;
                default:
                    break;
            }

            // Must run after the dictionaries are filled, because it builds the menu from them and
            // wires their events.
            InitializeLeftMenu();
            foreach (var Item in _TabContentViews)
            {
                TabContentView = Item.Value;
                TabContentView.HorizontalOptions = LayoutOptions.Fill;
                TabContentView.VerticalOptions = LayoutOptions.Fill;
                // Proportional bounds (0, 0, 1, 1) with AbsoluteLayoutFlags.All make each view
                // fill its parent. All views start hidden until a tab is chosen.
                AbsoluteLayout.SetLayoutBounds(TabContentView, new Rectangle(0, 0, 1, 1));
                AbsoluteLayout.SetLayoutFlags(TabContentView, AbsoluteLayoutFlags.All);
                TabContentView.IsVisible = false;
                Grid_MainContent.Children.Add(TabContentView);
            }
        }
        /// <summary>
        /// Fills the side menu's profile header and icons. For each entry in _TabItemViews it wires
        /// OnTabItemTapped and badge forwarding from the tab's content view, and adds a menu item
        /// that shares the tab's BindingContext and text. It returns early when no user is signed
        /// in.
        /// </summary>
        public void InitializeLeftMenu()
        {
            var Profile = App.CurrentUser;
            if (Profile == null) return;

            var AppRoles = Profile.Roles;
            UserProfileView.HeadImage = Profile.Image ?? SvgImages.Member;
            UserProfileView.Name = Profile.Name;
            UserProfileView.IsLongCareMember = Profile.HasIdentity(Profile.CurrentRole, IdentitySubType.LongTermCare);
            UserProfileView.IsCareMember = Profile.HasIdentity(Profile.CurrentRole, IdentitySubType.Care);
            MenuItem_ChangeRole.SvgIcon = SvgImages.RoleSwitch;
            // Role switching is offered only when the user has two or more roles. A null role list
            // hides it.
            StackLayout_ChangeRole.IsVisible = AppRoles != null && AppRoles.Count >= 2;
            
            StackLayout_Functions.Children.Clear();
            TabItemView TabCitem;
            MenuItemView Mitem;
            foreach (var TabPage in _TabItemViews.Keys)
            {
                TabCitem = _TabItemViews[TabPage];
                // Tab items and menu items both route to OnTabItemTapped, which recovers the tab
                // from the shared BindingContext.
                TabCitem.Clicked += OnTabItemTapped;
                if (_TabContentViews.ContainsKey(TabPage))
                {
                    _TabContentViews[TabPage].BadgeChanged += OnTabContentViewBadgeChanged;
                }
                Mitem = new MenuItemView();
                Mitem.BindingContext = TabCitem.BindingContext;
                Mitem.Text = TabCitem.Text;
                Mitem.Clicked += OnTabItemTapped;
                // The menu item gets a per-type icon, separate from the small and filled pair that
                // SetTabStyle uses on tabs. A tab item with no icon leaves its menu item without
                // one.
                if (TabCitem.SvgIcon != null)
                {
                    switch ((TabType)TabCitem.BindingContext)
                    {
                        case TabType.News:
                            Mitem.SvgIcon = SvgImages.News;
                            break;
                        case TabType.Dashboard:
                            Mitem.SvgIcon = SvgImages.Dashboard;
                            break;
                        case TabType.Calendar:
                            Mitem.SvgIcon = SvgImages.Calendar;
                            break;
                        case TabType.Family:
                            Mitem.SvgIcon = SvgImages.Friends;
                            break;
                        case TabType.Member:
                            Mitem.SvgIcon = SvgImages.Member;
                            break;
                        default:
                            Mitem.SvgIcon = TabCitem.SvgIcon;
                            break;
                    }
                }
                StackLayout_Functions.Children.Add(Mitem);
            }

            MenuItem_HealthStation.SvgIcon = SvgImages.HealthStation;
            MenuItem_OnlineQA.SvgIcon = SvgImages.Message;
            MenuItem_OnlineRegister.SvgIcon = SvgImages.Appointment;
            MenuItem_PrepareViewService.SvgIcon = SvgImages.Eye;
            MenuItem_Resource.SvgIcon = SvgImages.SearchResource;
            MenuItem_Barcode.SvgIcon = SvgImages.QrCode;
            MenuItem_Bug.SvgIcon = SvgImages.QuestionReport;
            MenuItem_Logout.SvgIcon = SvgImages.Exit;
            MenuItem_Setting.SvgIcon = SvgImages.Setting;
            MenuItem_Version.SvgIcon = SvgImages.ExclamationMark;

            // Both items start hidden. Barcode is shown only for Personal, and PrepareViewService
            // only for EvrivexLongTermCare, HospitalNurse and HospitalNurseHead.
            MenuItem_PrepareViewService.IsVisible = false;
            MenuItem_Barcode.IsVisible = false;
            switch (Profile.CurrentRole)
            {
                case Role.Personal:
                    MenuItem_Barcode.IsVisible = true;
                    break;
                case Role.EvrivexLongTermCare:
                case Role.HospitalNurse:
                case Role.HospitalNurseHead:
                    MenuItem_PrepareViewService.IsVisible = true;
                    break;
            }
        }
        /// <summary>
        /// On the first appearance it selects Dashboard and loads the News badge. Later appearances
        /// reload only the Dashboard, and only when it is the shown tab. Each appearance then
        /// refreshes the bell dot and applies pending link targets, unless the badge authorization
        /// check fails and returns before those steps.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Only clears the stop flag. The countdown timer itself is started only from the
            // barcode menu item.
            _TimerStop = false;

            // Registers this page as the global home page on every appearance.
            Globals.HomePage = this;

            if (_Showned == true)
            {
                if (_CurrentTab == TabType.Dashboard)
                {
                    await _TabContentViews[_CurrentTab].RefreshData();
                }
            }
            else
            {
                _Showned = true;
                ShowLeftMenuButton = true;
                if (TabType.None == _CurrentTab)
                {
                    if (App.CurrentUser != null)
                    {
                        var EssentialTabType = TabType.Dashboard;
                        TabItemView TabItemView;
                        if (TabType.None != EssentialTabType)
                        {
                            if (_TabItemViews.ContainsKey(EssentialTabType))
                            {
                                TabItemView = _TabItemViews[EssentialTabType];
                                // This async void call is not awaited, so the dashboard refresh
                                // runs while the badge request below is made.
                                OnTabItemTapped(TabItemView, EventArgs.Empty);
                            }
                        }

                        if (_TabItemViews.ContainsKey(TabType.News))
                        {
                            TabItemView = _TabItemViews[TabType.News];
                            var DataResponse = await NewsServices.GetBadge();
                            if (!await CheckAuthorization(DataResponse, true))
                                return;

                            TabItemView.Badge = DataResponse.Data;
                        }
                    }
                }
            }

            GetRingRedOrNot();
            // Pending targets come from OnNotificationOpened. Each call handles one of them.
            if(LinkTarget.Keys.Count > 0)
            {
                LinkToAssignedPage();
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // The running countdown sees this flag and stops at its next tick.
            _TimerStop = true;
        }
        /// <summary>
        /// Copies a content view's badge to its tab item. The tab is found by scanning
        /// _TabContentViews for the sender. A sender not in the dictionary, or a tab without a tab
        /// item, is ignored. The update is posted to the main thread.
        /// </summary>
        private void OnTabContentViewBadgeChanged(Object sender, EventArgs e)
        {
            var ContentView = (sender as TabContentView);
            var Tab = HomePage.TabType.None;
            foreach (var Item in _TabContentViews)
            {
                if (Item.Value.Equals(ContentView))
                {
                    Tab = Item.Key;
                    break;
                }
            }

            if (TabType.None == Tab) return;
            if (!_TabItemViews.ContainsKey(Tab)) return;

            var TabItemView = _TabItemViews[Tab];
            Device.BeginInvokeOnMainThread(() =>
            {
                TabItemView.Badge = ContentView.Badge;
            });
        }
        /// <summary>
        /// The single tab switch for both tab items and menu items. The tab comes from the sender's
        /// BindingContext cast to TabType, so every sender must carry a TabType there.
        /// </summary>
        private async void OnTabItemTapped(object sender, EventArgs e)
        {
            var Tab = TabType.None;
            var Item = sender as TabItemView;
            var ItemM = sender as MenuItemView;

            if (Item == null)
            {
                if (ItemM != null)
                {
                    Tab = (TabType)ItemM.BindingContext;
                }
            }
            else
            {
                Tab = (TabType)Item.BindingContext;
            }

            // Member and Family push separate pages and leave the shown tab unchanged, so tapping
            // never shows the Member content view. None, or a tab without a content view, is
            // ignored.
            if (Tab == TabType.Member)
            {
                await Navigation.PushAsync(new HospitalMemberListPage(false));
                return;
            }
            else if (Tab == TabType.Family)
            {
                await Navigation.PushAsync(new CareCircleContentPage());
                return;
            }
            else if (TabType.None == Tab || !_TabContentViews.ContainsKey(Tab)) return;

            // Choosing the tab that is already shown only closes the menu and skips the refresh.
            // OnChangeRole resets _CurrentTab to avoid this.
            if (Tab == _CurrentTab)
            {
                HideMenu();
                return;
            }

            // Highlights only the chosen tab and makes its content view the only visible one.
            foreach (var TabItem in _TabItemViews)
            {
                SetTabStyle(TabItem.Value, TabItem.Key == Tab);
                if (_TabContentViews.ContainsKey(TabItem.Key))
                    _TabContentViews[TabItem.Key].IsVisible = TabItem.Key == Tab;
            }

            var ContentView = _TabContentViews[Tab];
            HideMenu();
            // Clears the filter and add-button state left by the previous tab.
            ApplyFilter = false;
            ShowFilterView = false;
            ShowFilterButton = false;
            ShowAddButton = false;

            // Set before the await below, so a second tap during the refresh counts as choosing
            // the shown tab again.
            _CurrentTab = Tab;
            if (Item != null)
            {
                Title = Item.Text;
            }
            else if (ItemM != null)
            {
                Title = ItemM.Text;
            }
            await ContentView.RefreshData();
        }
        /// <summary>
        /// Selected tabs get the filled icon and unselected tabs the small one. A value without a
        /// case keeps its current icon.
        /// </summary>
        private void SetTabStyle(TabItemView ByTab, Boolean Selected)
        {
            switch ((TabType)ByTab.BindingContext)
            {
                case TabType.News:
                    ByTab.SvgIcon = Selected ? SvgImages.NewsFilled : SvgImages.NewsSmall;
                    break;
                case TabType.Dashboard:
                    ByTab.SvgIcon = Selected ? SvgImages.DashboardFilled : SvgImages.DashboardSmall;
                    break;
                case TabType.Calendar:
                    ByTab.SvgIcon = Selected ? SvgImages.CalendarFilled : SvgImages.CalendarSmall;
                    break;
                case TabType.Family:
                    ByTab.SvgIcon = Selected ? SvgImages.FriendsFilled : SvgImages.FriendsSmall;
                    break;
                case TabType.Member:
                    ByTab.SvgIcon = Selected ? SvgImages.MemberFilled : SvgImages.MemberSmall;
                    break;
            }
        }
        /// <summary>
        /// 由衍生類別後載事件觸發，使用者點擊右上角的「增加」按鍵時要執行的動作。
        /// </summary>
        protected override void DoAdd()
        {
            // Passes the add button to the shown tab's view. It does nothing when no tab with a
            // content view is shown.
            if (_TabContentViews.ContainsKey(_CurrentTab)) _TabContentViews[_CurrentTab].DoAdd();
        }
        /// <summary>
        /// Back closes the alert popup first, then the side menu, and only on the bare page hands
        /// off to Globals.Exit. Returning true tells Xamarin.Forms the press is handled, so the
        /// default navigation pop is skipped.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (ShowAlertView == true)
            {
                ShowAlertView = false;
            }
            else if (SlideMenu.IsShown == true)
            {
                HideMenu();
            }
            else
            {
                Globals.Exit(this);
            }

            return true;
        }

        protected override async void DoRing()
        {
            // The bell opens the notice center only for a signed-in user.
            if (App.CurrentUser == null) return;
            await Navigation.PushAsync(new NoticeCenterPage());
        }
        /// <summary>
        /// Decides the bell's dot. It shows when the Inform list has any item whose Status is
        /// false. Only when that list is non-empty and all its items have Status true is the
        /// Warning list checked the same way. For example, Inform [true, true] with Warning [true,
        /// false] shows the dot. An empty or null Inform list clears the dot without querying
        /// Warning.
        /// </summary>
        private async void GetRingRedOrNot()
        {
            List<AppNoticeItemViewModel> Data = null;
            try
            {
                var DataResponse = await AppNoticeServices.GetList(1, AppNoticeCategory.Inform, true);
                if (!await CheckAuthorization(DataResponse, true)) return;

                Data = DataResponse.Data;
                if (Data != null && Data.Count > 0)
                {
                    var ShowData = Data.Where(c => !c.Status);
                    if (ShowData.Any())
                    {
                        ShowDotIcon = true;
                    }
                    else
                    {
                        DataResponse = await AppNoticeServices.GetList(1, AppNoticeCategory.Warning, true);
                        Data = null;
                        Data = DataResponse.Data;
                        if (Data != null && Data.Count > 0)
                        {
                            var ShowData2 = Data.Where(c => !c.Status);
                            if (ShowData2.Any())
                            {
                                ShowDotIcon = true;
                            }
                            else
                            {
                                ShowDotIcon = false;
                            }
                        }
                        else
                        {
                            ShowDotIcon = false;
                        }
                    }
                }
                else
                {
                    ShowDotIcon = false;
                }
            }
            catch (Exception E)
            {
                // Failures are logged and shown to the user, and the dot keeps its current state.
                Logs.LogOfExceptionAsync(E, false);
                await ShowErrorMessage(E);
            }
        }
        /// <summary>
        /// Callback for Device.StartTimer. Returning false ends the timer, and returning true keeps
        /// it firing every second. Each tick recomputes the remaining time from the stored expiry.
        /// </summary>
        private Boolean TimerCallback()
        {
            if (_TimerStop) return false;
            Device.BeginInvokeOnMainThread(() =>
            {
                _QRCodeView.ExpireTimeSpan = _QRCodeExpiredDateTime.Value - DateTime.Now;
            });
            return true;
        }

        /// <summary>
        /// Fetches a QR code, passing the current one along. Only on success does it store the code
        /// and expiry and complete BySource with it. On failure the loading indicator is turned off
        /// and BySource completes with null.
        /// </summary>
        private async void LoadQRCode(TaskCompletionSource<Tuple<String, DateTime>> BySource)
        {
            _QRCodeView.ShowLoading = true;
            // Sends the code currently held, which is null before the first load.
            var DataResponse = await AccountServices.GetQRCode(_CurrentQRCode);
            if (DataResponse.StatusCode != HttpStatusCode.OK)
            {
                _QRCodeView.ShowLoading = false;
                // Completes the source before the message is awaited, so waiting callers are not
                // held until the message closes. TrySetResult does not throw if the source is
                // already completed.
                BySource?.TrySetResult(null);
                await ShowMessage("無法取得條碼資料"); return;
            }
            _QRCodeView.ShowLoading = false;

            // Item1 is the code and Item2 its expiry. Both are stored before the source completes,
            // so waiting callers read the new values.
            _CurrentQRCode = DataResponse.Data.Item1;
            _QRCodeExpiredDateTime = DataResponse.Data.Item2;
            if (BySource != null)
                BySource.TrySetResult(DataResponse.Data);
        }
        #endregion

        #region #事件處理
        /// <summary>
        /// ChangeRole returns Role.None when no change is made, and then nothing happens. Otherwise
        /// the shown view is hidden, tabs and menu are rebuilt for the new role, the News badge is
        /// loaded and News is selected. The finally hides the loading indicator on the early
        /// returns too.
        /// </summary>
        private async void OnChangeRole(object sender, EventArgs e)
        {
            HideMenu();
            var NewRole = await LoginServices.ChangeRole(this);
            if (NewRole != Role.None)
            {
                ShowLoadingUI = true;
                try
                {
                    // Hides the old role's shown view. Initialize then clears the grid and both
                    // dictionaries.
                    if (_TabContentViews.ContainsKey(_CurrentTab))
                        _TabContentViews[_CurrentTab].IsVisible = false;
                    Initialize();
                    {
                        TabItemView TabItemView;
                        // Every role built in Initialize has a News tab. A role that builds no
                        // tabs leaves no tab selected.
                        if (!_TabItemViews.ContainsKey(TabType.News))
                        {
                            _CurrentTab = TabType.None;
                            return;
                        }
                        TabItemView = _TabItemViews[TabType.News];
                        var DataResponse = await NewsServices.GetBadge();
                        if (!await CheckAuthorization(DataResponse, true))
                            return;
                        TabItemView.Badge = DataResponse.Data;
                        // Resetting to None keeps OnTabItemTapped from treating News as already
                        // shown when News was the shown tab under the old role.
                        _CurrentTab = TabType.None;
                        OnTabItemTapped(TabItemView, EventArgs.Empty);
                    }
                }
                finally
                {
                    ShowLoadingUI = false;
                }
            }
        }
        private async void OnLogoutItemTapped(object sender, EventArgs e)
        {
            HideMenu();
            // Logs out only after confirmation, with the loading indicator shown, then switches
            // the app to the login page.
            if (await ShowConfirm("登出後尚未上傳的資料將會遺失，確定登出嗎？", "我確定", "我再考慮一下"))
            {
                ShowLoadingUI = true;
                await LoginServices.Logout();
                ShowLoadingUI = false;
                (Application.Current as App).GoToLoginPage();
            }
        }
        private async void OnSettingItemTapped(object sender, EventArgs e)
        {
            HideMenu();
            // One handler serves several menu items, told apart by comparing the sender. Any other
            // sender gets the not-implemented message.
            if (sender.Equals(MenuItem_Barcode))
            {
                await SetLoadingVisibleAsync(true);
                var Now = DateTime.Now;

                try
                {
                    Boolean NeedRefreshQRCode = false;

                    // Refreshes when there is no code, no expiry, or the expiry has passed. For
                    // example, expiry 10:00:30 at now 10:00:45 refreshes, while expiry 10:05:00
                    // reuses the stored code.
                    if (string.IsNullOrEmpty(_CurrentQRCode) || !_QRCodeExpiredDateTime.HasValue)
                        NeedRefreshQRCode = true;

                    if (_QRCodeExpiredDateTime.HasValue)
                    {
                        if (_QRCodeExpiredDateTime <= Now)
                            NeedRefreshQRCode = true;
                    }

                    if (NeedRefreshQRCode)
                    {
                        TaskCompletionSource<Tuple<String, DateTime>> Source = new TaskCompletionSource<Tuple<String, DateTime>>();
                        LoadQRCode(Source);
                        // A null result means LoadQRCode failed. Returning here still runs the
                        // finally, so the loading indicator is hidden and the popup is not shown.
                        if ((await Source.Task) == null)
                            return;
                    }
                }
                catch (Exception E)
                {
                    Logs.LogOfExceptionAsync(E, false);
                    await ShowErrorMessage(E);
                }
                finally
                {
                    await SetLoadingVisibleAsync(false);
                }

                _TimerStop = false;
                // Starts the one-second countdown. The flag is cleared just before, so the first
                // tick does not stop it at once.
                Device.StartTimer(TimeSpan.FromSeconds(1), TimerCallback);
                Device.BeginInvokeOnMainThread(() =>
                {

                    _QRCodeView.Code = _CurrentQRCode;
                    _QRCodeView.ExpireTimeSpan = _QRCodeExpiredDateTime.Value - DateTime.Now;
                    // The popup is shown as the alert view. Tapping outside it closes it and stops
                    // the countdown.
                    AlertView = _QRCodeView;
                    ShowAlertView = true;
                });
            }
            else if (sender.Equals(MenuItem_Setting))
            {
                if (_SettingPage == null) _SettingPage = new SettingPage(this);
                // The settings page is reused, but its menu is rebuilt for the current role on
                // each opening, so a role change shows there.
                _SettingPage.InitializeMenuByRole();
                await Navigation.PushAsync(_SettingPage);
            }
            else if (sender.Equals(MenuItem_Version))
            {
                if (_VersionInformationListPage == null) _VersionInformationListPage = new VersionInformationListPage(this);
                await Navigation.PushAsync(_VersionInformationListPage);
            }
            else if (sender.Equals(MenuItem_PrepareViewService))
            {
                if (_HospitalVisitDataPage == null) _HospitalVisitDataPage = new HospitalVisitDataPage();
                await Navigation.PushAsync(_HospitalVisitDataPage);
            }
            else
            {
                await ShowFunctionNotImplementMessage();
            }
        }
        private async void OnProfileTapped(object sender, EventArgs e)
        {
            // Shows the app version string.
            await ShowMessage(DeviceInfo.AppVersion);
        }

        protected override void DoAlertViewEmptyAreaTapped()
        {
            ShowAlertView = false;
            // Closing the popup by tapping outside also ends the countdown timer.
            _TimerStop = true;
        }
        #endregion

        private async void MenuItem_OnlineRegister_Clicked(object sender, EventArgs e)
        {
            HideMenu();
            await Navigation.PushAsync(new OnlineRegisterPage(new OnlineRegisterViewModel()));
        }

        private async void MenuItem_OnlineQA_Clicked(object sender, EventArgs e)
        {
            HideMenu();
            // The consultation list is only for care members. Others get a message instead.
            if (Globals.IsCareMember())
            {
                await Navigation.PushAsync(new ConsultListPage());
            }
            else
            {
                await ShowMessage("您尚未成為體系照護會員，無法使用此功能");
            }
        }

        private async void MenuItem_Resource_Clicked(object sender, EventArgs e)
        {
            HideMenu();
            await Navigation.PushAsync(new GovermentResourcePage());
        }

        private async void MenuItem_HealthStation_Clicked(object sender, EventArgs e)
        {
            HideMenu();
            await Navigation.PushAsync(new HealthStationPage());
        }

        private async void MenuItem_Bug_Clicked(object sender, EventArgs e)
        {
            HideMenu();
            await Navigation.PushAsync(new UserFeedbackAddPage());
        }

        /// <summary>
        /// Attached only to Personal tabs and added before OnTabItemTapped, so it runs first, since
        /// handlers run in the order they were added. Family is skipped so its tab is not
        /// highlighted, because it opens a page and the shown tab stays the same.
        /// </summary>
        private void TabItemClick(object sender, EventArgs e)
        {
            TabItemView Button = (TabItemView)sender;

            if ((TabType)Button.BindingContext == TabType.Family)
                return;

            foreach (var TabItem in _TabItemViews)
            {
                SetTabStyle(TabItem.Value, false);
            }
            SetTabStyle(Button, true);
        }

        /// <summary>
        /// Handles one pending target per call, in the order News, Calendar, Relative. It removes
        /// that target so the next OnAppearing does not replay it, and other entries wait for later
        /// calls.
        /// </summary>
        public async void LinkToAssignedPage()
        {
            ShowLoadingUI = true;

            if (LinkTarget.ContainsKey(UriLinkTarget.News))
            {
                var TargetView = UriLinkTarget.News;
                // The news entry is opened from a view model that carries only the RowId. The News
                // tab itself is not selected.
                var BindingContext = new NewsItemViewModel();
                BindingContext.RowId = LinkTarget[TargetView];
                var Page = _TabContentViews[TabType.News] as NewsTabContentView;
                Page.OpenContentPage(true, BindingContext, Page, null);
                LinkTarget.Remove(TargetView);
            }
            else if(LinkTarget.ContainsKey(UriLinkTarget.Calendar))
            {
                var TargetView = UriLinkTarget.Calendar;
                TabType Tab = TabType.Calendar;
                // Switches tabs the same way OnTabItemTapped does, but skips RefreshData. Instead
                // it points the calendar view at the stored target value.
                foreach (var TabItem in _TabItemViews)
                {
                    SetTabStyle(TabItem.Value, TabItem.Key == Tab);
                    if (_TabContentViews.ContainsKey(TabItem.Key))
                        _TabContentViews[TabItem.Key].IsVisible = TabItem.Key == Tab;
                }
                HideMenu();
                ApplyFilter = false;
                ShowFilterView = false;
                ShowFilterButton = false;
                ShowAddButton = false;
                _CurrentTab = Tab;
                Title = "行事曆";
                (_TabContentViews[Tab] as CalendarTabContentView).LinkTarget(LinkTarget[TargetView]);
                LinkTarget.Remove(TargetView);
            }
            else if (LinkTarget.ContainsKey(UriLinkTarget.Relative))
            {

                var Target = UriLinkTarget.Relative;
                await Navigation.PushAsync(new CareCircleContentPage());
                // The entry is removed only after the push completes.
                LinkTarget.Remove(Target);
            }

            ShowLoadingUI = false;
        }

        /// <summary>
        /// Opens the account page only when the account request passes the authorization check. The
        /// loading indicator is cleared in finally on every path.
        /// </summary>
        private async void OnUserProfileViewTapped(object sender, EventArgs e)
        {
            HideMenu();
            ShowLoadingUI = true;
            try
            {
                var DataResponse = await AccountServices.GetData();
                if (!await CheckAuthorization(DataResponse, true))
                    return;
                await Navigation.PushAsync(new AccountDataSettingPage(this, DataResponse.Data));
            }
            catch (Exception E)
            {
                Logs.LogOfExceptionAsync(E, false);
                await ShowErrorMessage(E);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// Handles a button pressed on a notification. It logs every data entry, takes the JSON
        /// under the "data" key, and reads its DataType from a base parse. For TakeMeds it parses
        /// again with a string payload, used as the alarm record id, and maps the identifier Taked,
        /// Delay or Cancel to All, Delay or Unnecessary. Any other identifier does nothing. Parse
        /// errors are only logged.
        /// </summary>
        private void OnNotificationAction(object source, FirebasePushNotificationResponseEventArgs e)
        {
            var TraceMsg = new StringBuilder();
            TraceMsg.AppendLine("Identifier = " + (e.Identifier == null ? "(NULL)" : e.Identifier));
            TraceMsg.AppendLine($"Type = {e.Type}");
            string StrData = null;

            if (e.Data != null)
            {
                TraceMsg.AppendLine("e.Data ---");
                int I = 1;
                foreach (var Item in e.Data)
                {
                    // The key comparison is case-sensitive, so a key spelled "Data" is not picked
                    // up.
                    if(Item.Key.Equals("data", StringComparison.InvariantCulture) && Item.Value != null)
                    {
                        StrData = Item.Value.ToString();
                    }
                    TraceMsg.AppendLine($"[{I}] {Item.Key} : {Item.Value}");
                    I++;
                }
                TraceMsg.Append("----------");
            }

            Logs.LogOfTraceAsync("HomePage", "OnNotificationAction", "CrossFirebasePushNotification",
                new
                {
                    e.Identifier,
                    e.Type,
                    Data = TraceMsg.ToString(),
                    StrData
                });

            if(!String.IsNullOrEmpty(StrData))
            {
                try
                {
                    // This first parse only reads DataType. A typed second parse reads the
                    // payload.
                    var BaseData = JsonConvert.DeserializeObject<PushNotificationData>(StrData);

                    switch (BaseData.DataType)
                    {
                        case PushNotificationDataType.Link:
                            break;
                        case PushNotificationDataType.TakeMeds:
                            var Data = JsonConvert.DeserializeObject<PushNotificationData<string>>(StrData);
                            var AlarmRowId = Data.Data;
                            switch (Data.DataType)
                            {
                                case PushNotificationDataType.TakeMeds:
                                    if (Data == null)
                                        return;
                                    MedicineTakeType TakeMedPart;
                                    // A null identifier throws here, and the catch below logs it.
                                    if (e.Identifier.Equals("Taked"))
                                        TakeMedPart = MedicineTakeType.All;
                                    else if (e.Identifier.Equals("Delay"))
                                        TakeMedPart = MedicineTakeType.Delay;
                                    else if (e.Identifier.Equals("Cancel"))
                                        TakeMedPart = MedicineTakeType.Unnecessary;
                                    else
                                        return;
                                    // The status update is sent without waiting for it to finish.
                                    MedicineAlarmServices.UpdateStatus(new ComMemberMedicineAteRequestViewModel()
                                    {
                                        ComMemberMedicineAlarmRecordRowId = AlarmRowId,
                                        MedicineTakeType = TakeMedPart
                                    });
                                    break;
                            }
                            break;
                        case PushNotificationDataType.QRCode:
                            break;
                        case PushNotificationDataType.News:
                            break;
                        case PushNotificationDataType.TakeMeds2:
                            break;
                        default:
                            break;
                    }
                }
                catch(Exception Ex)
                {
                    Logs.LogOfExceptionAsync(Ex, false);
                }
            }
        }

        private void OnNotificationReceived(object source, FirebasePushNotificationDataEventArgs e)
        {
        }

        /// <summary>
        /// Handles opening a notification. It extracts and logs the data as OnNotificationAction
        /// does. A News notification replaces any pending News target with its RowId, which
        /// LinkToAssignedPage opens on the next OnAppearing. A ConsultNew notification with a
        /// non-empty id pushes a consultation list and jumps to that id. Other types are ignored,
        /// and parse errors are only logged.
        /// </summary>
        private async void OnNotificationOpened(object source, FirebasePushNotificationResponseEventArgs e)
        {
            var TraceMsg = new StringBuilder();
            TraceMsg.AppendLine("Identifier = " + (e.Identifier == null? "(NULL)" : e.Identifier));
            TraceMsg.AppendLine($"Type = {e.Type}");
            string StrData = null;

            if (e.Data != null)
            {
                TraceMsg.AppendLine("e.Data ---");
                int I = 1;
                foreach (var Item in e.Data)
                {
                    if (Item.Key.Equals("data", StringComparison.InvariantCulture) && Item.Value != null)
                    {
                        StrData = Item.Value.ToString();
                    }
                    TraceMsg.AppendLine($"[{I}] {Item.Key} : {Item.Value}");
                    I++;
                }
                TraceMsg.Append("----------");
            }

            Logs.LogOfTraceAsync("HomePage", "OnNotificationOpened", "CrossFirebasePushNotification",
                new
                {
                    e.Identifier,
                    e.Type,
                    Data = TraceMsg.ToString(),
                    StrData
                });

            if (!String.IsNullOrEmpty(StrData))
            {
                try
                {
                    var BaseData = JsonConvert.DeserializeObject<PushNotificationData>(StrData);
                    var HasLink = false;
                    switch (BaseData.DataType)
                    {
                        case PushNotificationDataType.Link:
                            break;
                        case PushNotificationDataType.News:
                            // Removed before Add because Dictionary.Add throws on an existing key.
                            // The newest news notification replaces any older one.
                            if(LinkTarget.ContainsKey(UriLinkTarget.News))
                                LinkTarget.Remove(UriLinkTarget.News);
                            var NewsNotification = JsonConvert.DeserializeObject<PushNotificationData<ComNewsPushNotificationData>>(StrData);
                            LinkTarget.Add(UriLinkTarget.News, NewsNotification.Data.RowId);
                            break;
                        case PushNotificationDataType.TakeMeds:
                            break;
                        case PushNotificationDataType.QRCode:
                            break;
                        case PushNotificationDataType.TakeMeds2:
                            break;
                        case PushNotificationDataType.ConsultNew:
                            var ConsultNewNotification = JsonConvert.DeserializeObject<PushNotificationData<String>>(StrData);
                            if(!String.IsNullOrEmpty(ConsultNewNotification.Data))
                            {
                                var Page = new ConsultListPage();
                                // GoTo is called only after the push completes, so the list page
                                // is already on the stack.
                                await Navigation.PushAsync(Page);
                                Page.GoTo(ConsultNewNotification.Data);
                            }
                            break;
                        default:
                            break;
                    }
                    
                    if (HasLink)
                        Device.BeginInvokeOnMainThread(LinkToAssignedPage);
                }
                catch (Exception Ex)
                {
                    Logs.LogOfExceptionAsync(Ex, false);
                }
            }
        }
    }
}
