/*
 * A Xamarin.Forms page that shows and edits which permissions one care-circle entry, found by its
 * row id, grants. The constructor stores the id, builds the XAML views and starts an async load.
 * The load fetches the authorization record first, then the linked account's details, which are
 * bound to the member panel. Two switches mirror the record's measure and reminder permissions. A
 * change to either is merged into one flag value, saved only when it differs from the stored
 * value, and then everything is reloaded from the server.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaTix.Net;

using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

using NorreDor.HealthStewardApp.ViewModels;
using NorreDor.HealthStewardApp.Services;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 管理授權權限
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleAuthorizationPage : StandardPage
    {
        /// <summary>
        /// 目前的資料列主鍵
        /// </summary>
        private string _CurrentRowId;

        /// <summary>
        /// 資料集檢視模型
        /// </summary>
        private MemberViewModel _TraceMeAccountResponseViewModel;

        /// <summary>
        /// 目前儲存的授權狀態
        /// </summary>
        private CareCircleMasterResponseViewModel _ResponseViewModel;

        /// <summary>
        /// 顯示資料中，若是資料中顯示的 True,False 會等於畫面內所有值
        /// <para>不用做任何事情，避免無窮 Recurring</para>
        /// </summary>
        private bool _LoadingData;

        /// <summary>
        /// 管理授權權限
        /// </summary>
        /// <param name="ByRowId">親友關係圈設定檔RowId</param>
        public CareCircleAuthorizationPage(string ByRowId)
        {
            _CurrentRowId = ByRowId;

            // InitializeComponent creates the named views that Initialize sets, so it must run
            // before Initialize.
            InitializeComponent();

            // Initialize is async void, so the constructor returns before any data has loaded.
            Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private async void Initialize()
        {
            SvgImage_InfoIcon.Source = SvgImages.Alert;

            ImageItemView_Dynamic.SvgImageSource = SvgImages.Friends;
            ImageItemView_Remind.SvgImageSource = SvgImages.Bell;

            ImageItemView_Dynamic.SvgImageSize = IconStyle.Size24;
            ImageItemView_Remind.SvgImageSize = IconStyle.Size24;

            await LoadData();
        }

        #region  資料

        private async Task LoadData()
        {
            // The account lookup needs AccountMasterRowId from the authorization record, so this
            // call must finish first.
            await LoadAuthorizationData();
            if (_ResponseViewModel != null)
            {
                await LoadAccountInfoData();
            }
        }

        /// <summary>
        /// 載入個人資訊
        /// </summary>
        private async Task LoadAccountInfoData()
        {
            DataResponse<MemberViewModel> DataResponse = await CareCircleServices.GetAccountInfoByRowid(_ResponseViewModel.AccountMasterRowId);

            if (!await CheckAuthorization(DataResponse, true))
            {
                this._TraceMeAccountResponseViewModel = null;
            }
            else
            {
                this._TraceMeAccountResponseViewModel = DataResponse.Data;
            }

            // This fallback also covers a successful check that returns null Data, so the member
            // panel always gets a non-null binding context.
            if (this._TraceMeAccountResponseViewModel == null)
            {
                this._TraceMeAccountResponseViewModel = new MemberViewModel();
            }

            this.BoxView_MemberData.BindingContext = this._TraceMeAccountResponseViewModel;
        }

        /// <summary>
        /// 載入親友關係圈授權設定
        /// </summary>
        private async Task LoadAuthorizationData()
        {
            DataResponse<CareCircleMasterResponseViewModel> DataResponse = await CareCircleServices.GetCareCircleMasterByRowId(_CurrentRowId);

            // On any status other than OK, _ResponseViewModel and the switches stay as they were.
            // Before the first successful load it is still null, and LoadData then skips
            // LoadAccountInfoData.
            if (DataResponse.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // Setting IsToggled below raises the switches' Toggled event, and this flag makes
                // Switch_Toggled ignore those programmatic changes. Without it, a load would
                // trigger a save, which reloads, which could trigger another save.
                _LoadingData = true;

                this._ResponseViewModel = DataResponse.Data;

                this.Switch_AddMeasureData.IsToggled = this._ResponseViewModel.CanAddMeasure;
                this.Switch_AddReminderData.IsToggled = this._ResponseViewModel.CanAddReminder;

                _LoadingData = false;
            }
        }

        #endregion

        #region  元件事件

        /// <summary>
        /// 關注碼符號點選
        /// </summary>
        private async void FontImageView_InfoIcon_OnTapped(object sender, EventArgs e)
        {
            await Application.Current.MainPage.DisplayAlert("關注碼", "當你將關注碼提供給予親友時，表示已同意親友可以看見您的動態", "我知道了");
        }

        /// <summary>
        /// 授權開關狀態變更
        /// </summary>
        private async void Switch_Toggled(object sender, ToggledEventArgs e)
        {
            if (!_LoadingData && this._ResponseViewModel != null)
            {
                // Both switches are read whichever one raised the event, so the saved value always
                // reflects the full current state.
                bool _CanAddMeasure = Switch_AddMeasureData.IsToggled;
                bool _CanAddReminder = Switch_AddReminderData.IsToggled;

                // Worked values: measure on and reminder off gives AddMeasure; both on gives
                // AddMeasure | AddReminder; both off leaves None.
                CareCircleAuthorizationType _AuthorizationType = CareCircleAuthorizationType.None;

                if (_CanAddMeasure)
                {
                    _AuthorizationType |= CareCircleAuthorizationType.AddMeasure;
                }

                if (_CanAddReminder)
                {
                    _AuthorizationType |= CareCircleAuthorizationType.AddReminder;
                }

                // The stored value is updated before saving, so a second event that carries the
                // same combined state sends no duplicate request.
                if (this._ResponseViewModel.AuthFunctoin != (int)_AuthorizationType)
                {
                    this._ResponseViewModel.AuthFunctoin = (int)_AuthorizationType;

                    await SaveData(_AuthorizationType);
                }
            }
        }

        #endregion

        #region  操作

        private async Task SaveData(CareCircleAuthorizationType ByAuthorizationType)
        {
            DataResponse<int> DataResponse = await CareCircleServices.SaveAuthorization(new CareCircleSaveAuthorizationRequestViewModel() { RowId = this._CurrentRowId, AuthorizationType = ByAuthorizationType });

            // OK shows nothing; NotFound shows a generic failure message; any other status appends
            // the response's Message.
            switch (DataResponse.StatusCode)
            {
                case System.Net.HttpStatusCode.OK:
                    break;
                case System.Net.HttpStatusCode.NotFound:
                    await DisplayAlert("溫馨提醒", "變更失敗！", "我知道了");
                    break;
                default:
                    await DisplayAlert("溫馨提醒", "變更失敗! " + DataResponse.Message, "我知道了");
                    break;
            }

            // The page reloads whatever the save result. After a failure, a successful reload puts
            // the switches back to the server's state.
            await LoadData();
        }

        #endregion
    }
}
