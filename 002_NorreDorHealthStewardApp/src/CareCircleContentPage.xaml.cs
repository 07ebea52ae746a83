/*
 * Shows the care-circle reminder list above a three-button footer. The constructor builds the
 * footer, marks the reminder tab as current and starts loading reminders from CareCircleServices
 * into the list view. Each footer button carries its tab type as its binding context, so one
 * shared tap handler can read it back and switch pages. The reminder and dynamic tabs replace this
 * page in the navigation stack, while settings is pushed on top of it. Tapping a cell opens the
 * reminder detail page for that cell's item.
 */
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 親友內容頁(提醒、動態、設定)
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleContentPage : StandardPage
    {

        /// <summary>
        /// 目前的 Tab 按鈕類型
        /// </summary>
        private CareCircleTabButtonType _CurrentTabType;

        /// <summary>
        /// 照護者提醒資料
        /// </summary>
        private List<CareCircleReminderViewModel> _ReminderData;

        /// <summary>
        /// 起始方法
        /// </summary>
        public CareCircleContentPage()
        {
            // InitializeComponent must run first so that Grid_FootTabButton and
            // ListView_ReminderData exist before Initialize uses them.
            this.InitializeComponent();
            // Initialize is async void, so the constructor returns before the reminder list has
            // finished loading.
            this.Initialize();
        }

        /// <summary>
        /// 執行初始化
        /// </summary>
        private async void Initialize()
        {
            this.SetFootViewTabButton();

            this._CurrentTabType = CareCircleTabButtonType.Reminder;

            await this.LoadData();
        }

        /// <summary>
        /// 載入資料
        /// </summary>
        private async Task LoadData()
        {
            // The finally block clears this flag, so the loading indicator goes off whether the
            // load succeeds, is refused or throws.
            this.ShowLoadingUI = true;

            try
            {
                ObservableCollection<CareCircleReminderViewModel> Result = new ObservableCollection<CareCircleReminderViewModel>();

                //呼叫照護者提醒列表 
                DralaTix.Net.DataResponse<List<CareCircleReminderViewModel>> DataResponse = await CareCircleServices.GetCareCircleReminderList();

                //驗證授權後取得資料
                if (await this.CheckAuthorization(DataResponse, true))
                {
                    this._ReminderData = DataResponse.Data;
                }
                else
                {
                    // When authorization fails the field is cleared and the block below is
                    // skipped, so the list view keeps whatever ItemsSource it already had.
                    this._ReminderData = null;
                }

                if (this._ReminderData != null)
                {
                    // Items are copied into an ObservableCollection so that later adds or removes
                    // on the bound collection show up in the list view.
                    foreach (var _CareCircleReminderViewModel in this._ReminderData)
                    {
                        Result.Add(_CareCircleReminderViewModel);
                    }

                    this.ListView_ReminderData.ItemsSource = Result;
                }
            }
            catch (Exception ex)
            {
                //錯誤訊息通知
                NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ex, false);

                // The exception is logged first and then shown to the user, and the list is left
                // unchanged.
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// [事件] Cell 被按下時執行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ListView_ItemTapped(object sender, EventArgs e)
        {
            // The tap arrives from the cell's ContentView, whose binding context is the tapped
            // item; its BodySeq selects the reminder the detail page shows.
            var View = sender as ContentView;

            //透過View的BindingContext取得ViewModel
            NorreDor.HealthSteward.ViewModels.CareCircleReminderResponseViewModel _selectViewModel = View.BindingContext as NorreDor.HealthSteward.ViewModels.CareCircleReminderResponseViewModel;

            //透過Navigation進入頁面,並且把ID帶入
            await Navigation.PushAsync(new CareCircleReminderDetailView(_selectViewModel.BodySeq));
        }

        /// <summary>
        /// [事件] 底部 Tab 按鈕按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FootContentViewTabButton_Tapped(object sender, EventArgs e)
        {
            // The footer buttons store their tab type in BindingContext, so this cast recovers
            // which tab was tapped.
            CareCircleTabButtonType _TarType = (CareCircleTabButtonType)(((ContentView)sender).BindingContext);

            this._CurrentTabType = _TarType;
            this.TabButtonPageChange();
        }

        /// <summary>
        /// 依據目前的 Tab 按鈕選項作頁面改變
        /// </summary>
        private async void TabButtonPageChange()
        {
            switch (this._CurrentTabType)
            {
                case CareCircleTabButtonType.Reminder:
                    // Inserting a fresh instance below this page and then popping swaps this page
                    // for a new one, which reruns Initialize and reloads reminders without growing
                    // the stack.
                    this.Navigation.InsertPageBefore(new CareCircleContentPage(), this);
                    await this.Navigation.PopAsync();
                    break;
                case CareCircleTabButtonType.Dynamic:
                    // The same swap, to the dynamic page, removes this page, so going back does
                    // not return here.
                    this.Navigation.InsertPageBefore(new CareCircleDynamicPage(), this);
                    await this.Navigation.PopAsync();
                    break;
                case CareCircleTabButtonType.Setting:
                    // Settings is pushed instead, so this page stays beneath it and back
                    // navigation returns here.
                    await this.Navigation.PushAsync(new CareCircleSettingPage());
                    break;
            }
        }

        /// <summary>
        /// 設定底部 Tab 按鈕設定
        /// </summary>
        private void SetFootViewTabButton()
        {
            TapGestureRecognizer _TabButtonTapGestureRecognizer = new TapGestureRecognizer();
            // One recognizer serves all three buttons; the handler tells them apart by binding
            // context.
            _TabButtonTapGestureRecognizer.Tapped += FootContentViewTabButton_Tapped;

            // Tab 按鈕 : 提醒
            TabItemView _TabItemViewRemider = new TabItemView()
            {
                Text = "追蹤",
                SvgIcon = SvgImages.HeartFilled
            };

            _TabItemViewRemider.GestureRecognizers.Add(_TabButtonTapGestureRecognizer);
            _TabItemViewRemider.BindingContext = CareCircleTabButtonType.Reminder;

            // Tab 按鈕 : 動態
            TabItemView _TabItemViewDynamic = new TabItemView()
            {
                Text = "動態",
                SvgIcon = SvgImages.FriendsSmall
            };

            _TabItemViewDynamic.BindingContext = CareCircleTabButtonType.Dynamic;
            _TabItemViewDynamic.GestureRecognizers.Add(_TabButtonTapGestureRecognizer);

            // Tab 按鈕 : 設定
            TabItemView _TabItemViewSetting = new TabItemView()
            {
                Text = "設定",
                SvgIcon = SvgImages.SettingSmall
            };

            _TabItemViewSetting.BindingContext = CareCircleTabButtonType.Setting;
            _TabItemViewSetting.GestureRecognizers.Add(_TabButtonTapGestureRecognizer);

            // Clearing first stops the footer from gaining duplicate buttons if this runs again;
            // the buttons fill columns 0, 1 and 2 of row 0.
            this.Grid_FootTabButton.Children.Clear();
            this.Grid_FootTabButton.Children.Add(_TabItemViewRemider, 0, 0);
            this.Grid_FootTabButton.Children.Add(_TabItemViewDynamic, 1, 0);
            this.Grid_FootTabButton.Children.Add(_TabItemViewSetting, 2, 0);
        }
    }
}
