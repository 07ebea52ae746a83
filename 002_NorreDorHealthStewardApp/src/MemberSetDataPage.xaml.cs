/*
 * Shows one member's settings and lets staff save them, opened with that member's row id. Each
 * time the page is shown, OnShown loads the member's data through MemberServices, checks
 * authorization and binds the result to the page. The save click sends the bound view model back
 * and reports a failure if the status is not OK. The left and right bottom buttons open the
 * notice-sending and standard-value pages for the same row id.
 */
using System;
using System.Threading.Tasks;
using DralaTix.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberSetDataPage : DualButtonPage
    {
        private string _MemberRowId;
        /// <summary>
        /// Becomes the BindingContext, so edits made through bindings land on this object, which
        /// the save click then sends.
        /// </summary>
        private MemberDataSetReponseViewModel _SaveData;

        public MemberSetDataPage()
        {
            InitializeComponent();
        }

        public MemberSetDataPage(string RowId)
        {
            InitializeComponent();
            // Must be set before the page is shown, because loading and both bottom buttons pass
            // it on.
            _MemberRowId = RowId;
            Initialize();
        }

        #region 初始化外觀

        public void Initialize()
        {
            // 左按鍵
            LeftButton.Text = "發送提醒事項";

            // 右按鍵
            RightButton.Text = "個人標準值設定";
        }

        #endregion 初始化外觀

        #region 載入資料

        protected async override void OnShown()
        {
            base.OnShown();

            // Runs on every show, so returning from a pushed page reloads and rebinds the data.
            await LoadData();
        }

        /// <summary>
        /// 載入資料
        /// </summary>
        private async Task LoadData()
        {
            ShowLoadingUI = true;

            try
            {
                DataResponse<MemberDataSetReponseViewModel> DataResponse = await MemberServices.GetMemberSetData(new MemberRequestViewModel { RowId = _MemberRowId });

                // On a failed check, nothing is bound, and the finally block still hides the
                // loading indicator.
                if (await CheckAuthorization(DataResponse, true) == false)
                {
                    return;
                }

                _SaveData = DataResponse.Data;

                // A null payload becomes an empty model, so the binding context is never null
                // after a successful load.
                if (_SaveData == null) _SaveData = new MemberDataSetReponseViewModel();

                Device.BeginInvokeOnMainThread(() =>
                {
                    this.BindingContext = _SaveData;
                });
            }
            catch (Exception Ex)
            {
                Logs.LogOfExceptionAsync(Ex, false);
                await ShowMessage("系統發生錯誤。");
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        #endregion 載入資料

        #region 控制項事件

        /// <summary>
        /// 存檔
        /// </summary>
        private async void StandardButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;
                // The `as` cast yields null if the context is not this view model type.
                DataResponse DataResponse = await MemberServices.SaveMemberSetData(this.BindingContext as MemberDataSetReponseViewModel);

                if (await CheckAuthorization(DataResponse, true) == false)
                {
                    return;
                }

                // Only HTTP OK counts as success, and success shows no message.
                if (DataResponse.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    await ShowMessage("系統發生錯誤，請重新操作。");
                    return;
                }
            }
            catch (Exception Ex)
            {
                Logs.LogOfExceptionAsync(Ex, false);
                await ShowErrorMessage(Ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        #endregion 控制項事件

        #region 左下右下按鈕事件

        // 發送提醒事項
        protected override Task OnLeftButtonClicked() => this.Navigation.PushAsync(new MemberNoticeSendPage(_MemberRowId));

        // 個人標準值設定
        protected override Task OnRightButtonClicked() => this.Navigation.PushAsync(new StandardSettingPage(_MemberRowId));

        #endregion 左下右下按鈕事件
    }
}
