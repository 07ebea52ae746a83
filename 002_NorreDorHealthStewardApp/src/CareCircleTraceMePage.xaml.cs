/*
 * Sets up a two-tab page: the constructor builds two footer tab buttons, selects the first tab and
 * refreshes the main area. Both buttons share one tap recognizer, and a tap reads the tab type
 * stored in the tapped view's BindingContext, saves it in _CurrentTabType and calls
 * SetCurrentMainContent. That method toggles ShowAddButton and restyles the buttons. The DoAdd
 * override opens CareCircleJoinScreenPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleTraceMePage : StandardPage
    {
        public CareCircleTraceMePage()
        {
            InitializeComponent();

            //初始化
            Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void Initialize()
        {
            //建構底部頁籤自訂鈕
            SetFootViewTabButton
                ();
            // The tab buttons must be built before this call, because SetCurrentMainContent styles
            // whatever buttons are already in Grid_FootTabButton.
            _CurrentTabType = SettingTabButtonType.TraceList;
            SetCurrentMainContent();

            

            
        }

        #region --Tab--

        /// <summary>
        /// 當前頁面
        /// </summary>
        /// <remarks>0.親友列表, 1.關注自己</remarks>
        SettingTabButtonType _CurrentTabType;

        /// <summary>
        /// 設定底部頁籤鈕內容
        /// </summary>
        void SetFootViewTabButton()
        {
            //自訂鈕點擊事件
            var ges = new TapGestureRecognizer();
            // One recognizer serves both buttons, so the handler tells them apart by the sender's
            // BindingContext.
            ges.Tapped += FootContentViewTabButton_Tapped
                ;

            //親友列表頁籤鈕
            var view1 = new CareCircleTabItemView()
            {
                Text = "我的親友"
            };
            view1.GestureRecognizers.Add(ges);
            // The tap handler casts this BindingContext back to SettingTabButtonType, so each tab
            // button must carry one.
            view1.BindingContext = SettingTabButtonType.TraceList
        ;

            //關注自己頁籤鈕
            var view2 = new CareCircleTabItemView()
            {
                Text = "關注我的人"
            };
            view2.BindingContext = SettingTabButtonType.TraceMeList
        ;
            view2.GestureRecognizers.Add(ges);


            // Clearing first keeps repeated calls from stacking duplicate buttons; the first tab
            // goes in column 0 and the second in column 1.
            Grid_FootTabButton.Children.Clear();
            Grid_FootTabButton.Children.Add(view1, 0, 0);
            Grid_FootTabButton.Children.Add(view2, 1, 0);

            
        }

        /// <summary>
        /// 設定當前主內容
        /// </summary>
        void SetCurrentMainContent()
        {
            ContentView view = null
                ;
            Current_MainContent.Children.Clear();
            switch (_CurrentTabType)
            {
                case SettingTabButtonType.TraceList:
                    ShowAddButton = true; //親友列表時顯示加入按鈕
                    Current_MainContent.Children.Add(view);
                    break;
                case SettingTabButtonType.TraceMeList:
                    ShowAddButton = false; //關注自己時不顯示加入按鈕
                    Current_MainContent.Children.Add(view)
                ;
                    break;
            }

            var list = Grid_FootTabButton.Children;

            for (int i = 0; i < list.Count; i++)
            {
                // Every child of the grid is cast to CareCircleTabItemView, so any other view type
                // added there would throw here.
                var tabButton = (CareCircleTabItemView)list[i];

                // The child index is compared to the enum's integer value, so the add order in
                // SetFootViewTabButton must follow the enum's numeric order; for example, if
                // TraceMeList is 1, index 1 gets the active style and index 0 the inactive one.
                if (i == (int)_CurrentTabType)
                    tabButton.SetActiveTabStyle()
                        ;
                else
                    tabButton.SetNonActiveTabStyle();
            }
        }


        /// <summary>
        /// 底部頁籤選項按下事件
        /// </summary>
        void FootContentViewTabButton_Tapped(object sender, EventArgs e)
        {
            // The sender is the tapped tab view, since the recognizer is attached to each view
            // directly.
            var view = (ContentView)sender;
            var type = (SettingTabButtonType)view.BindingContext
                ;

            _CurrentTabType = type;
            SetCurrentMainContent();
        }
        #endregion

        #region --Button--

        protected async override void DoAdd()
        {
            // Pushes the join page onto this page's navigation stack.
            await Navigation.PushAsync(new CareCircleJoinScreenPage());
        }
        #endregion
    }
}
