/*
 * Provides a page for adding a new medicine record or editing an existing one, with an optional
 * photo. The constructor sets the mode. OnShown then builds a fresh view model. In update mode it
 * fills that view model from MedicineAlarmServices.GetMedicine before binding it. Photo_Tapped
 * keeps a thumbnail in _Photo. OnConfirmClicked validates the name and date controls, sends them
 * with _Photo to AddUpdateMedicine, raises UpdateCompleted and leaves the page on success.
 */
using FFImageLoading.Svg.Forms;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using DralaTix.Net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MedicineAddUpdatePage : StandardButtonPage
    {
        /// <summary>
        /// Thumbnail bytes from the last successful pick or capture; it stays null until
        /// Photo_Tapped sets it.
        /// </summary>
        private byte[] _Photo = null;
        /// <summary>
        /// Chooses between add and update behaviour in Initialize and OnConfirmClicked; only the
        /// RowId constructor sets it.
        /// </summary>
        private bool _IsUpdating = false;

        private NorreDor.HealthStewardApp.ViewModels.MedicineViewModel _ViewModel;
        /// <summary>
        /// Only created in update mode. It carries the RowId used both for fetching and for the
        /// save request.
        /// </summary>
        private NorreDor.HealthSteward.ViewModels.MedicineRequestViewModel _Request;

        /// <summary>
        /// Raised only after a successful save, with the saved medicine name passed as the sender.
        /// </summary>
        public event EventHandler UpdateCompleted;

        public MedicineAddUpdatePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 用於更新
        /// </summary>
        /// <param name="ByRowId">需要更新資料的RowId</param>
        public MedicineAddUpdatePage(string ByRowId)
        {
            InitializeComponent();

            // Both this flag and _Request must be set here, because OnConfirmClicked reads
            // _Request.RowId whenever _IsUpdating is true.
            this._IsUpdating = true;
            this._Request = new NorreDor.HealthSteward.ViewModels.MedicineRequestViewModel()
            {
                RowId = ByRowId
            };
        }

        protected override void OnShown()
        {
            base.OnShown();

            // Initialize is async void and is not awaited. In add mode it has no await, so it
            // finishes before the next line runs. In update mode it pauses in GetData, so the
            // camera icon set below shows first and is later replaced by the stored photo.
            Initialize();
            this.SvgImage.Source = SvgImages.Camera;
        }

        private async void Initialize()
        {
            // A new view model is built on every OnShown, so values typed into bound fields are
            // reset each time the page is shown.
            this.ShowLoadingUI = true;
            this.Button.IsVisible = true;
            this.ButtonText = "完成";
            this._ViewModel = new MedicineViewModel();

            if (this._IsUpdating)
            {
                await this.GetData();
                this.SvgImage.Source = this._ViewModel.PhotoSource;
            }
            else
            {
                // 如果是新增, 預設到期日為一年後
                this._ViewModel.ExpirationDate = DateTime.Now.AddYears(1);
            }

            this.BindingContext = this._ViewModel;
            this.ShowLoadingUI = false;
        }

        private bool IsValid(out string Msg)
        {
            // Each failed check appends its own line, so with both checks failing Msg holds two
            // lines. Validity means no line was added.
            Msg = String.Empty;

            if (String.IsNullOrEmpty(TextBoxView_Name.Text))
            {
                Msg += $"請輸入藥名\n";
            }

            if (DatePicker_ExpirationDate.Date == DateTime.MinValue)
            {
                Msg += $"請選擇到期日\n";
            }

            return String.IsNullOrEmpty(Msg);
        }

        #region Data
        /// <summary>
        /// 取得藥品資料
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task GetData()
        {
            DataResponse<MedicineResponseViewModel> Response = await MedicineAlarmServices.GetMedicine(this._Request);
            // When CheckAuthorization returns false, the method stops and the view model keeps its
            // default values.
            if (!(await this.CheckAuthorization(Response, true)))
                return;

            // On any status other than OK the page is popped. The caller (Initialize) still
            // continues to bind the view model afterwards.
            if (Response.StatusCode != HttpStatusCode.OK)
            {
                // 回上頁
                await this.Navigation.PopAsync();
                return;
            }

            // 顯示
            this._ViewModel.CopyFromObject(Response.Data);
        }
        #endregion

        #region Commands

        protected async override void OnConfirmClicked(object sender, EventArgs e)
        {
            try
            {
                base.OnConfirmClicked(sender, e);
                // The loading UI is turned on before validation so the finally block below hides
                // it on every exit path, including the early returns.
                this.ShowLoadingUI = true;

                string Message = "";

                if (!IsValid(out Message))
                {
                    await this.ShowMessage(Message);
                    return;
                }

                IMedicineAddUpdateRequestViewModel Request = new MedicineAddUpdateRequestViewModel();
                Request.Name = this.TextBoxView_Name.Text;
                Request.Remarks = this.TextBoxView_Remarks.Text;
                Request.ExpirationDate = this.DatePicker_ExpirationDate.Date;
                // Photo is null unless a photo was taken or picked on this page, even in update
                // mode.
                Request.Photo = _Photo;
                // Update mode sends the existing RowId; add mode sends an empty string.
                Request.RowId = _IsUpdating == true ? _Request.RowId : string.Empty;

                // Message is reused as the action word prefixed to the failure text.
                Message = _IsUpdating == true ? "修改" : "新增";

                DataResponse<string> Response = await MedicineAlarmServices.AddUpdateMedicine(Request);
                if (!(await this.CheckAuthorization(Response, true)))
                    return;

                if (Response.StatusCode != HttpStatusCode.OK)
                {
                    await this.ShowMessage(Message + "失敗");
                    return;
                }

                // 通知更新完成
                UpdateCompleted?.Invoke(Request.Name, e);

                // 回上頁
                await this.Navigation.PopAsync();
            }
            catch (Exception err)
            {
                err.LogOfExceptionAsync();
                await this.ShowErrorMessage(err);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }

        #endregion

        #region Event Function

        private async void Photo_Tapped(object sender, EventArgs e)
        {
            // 先權限才用功能
            PhotoPermissionCheckResult Result = await Globals.CheckTakeAndPickPhotoPerimission();
            if (Result == PhotoPermissionCheckResult.Unsupport)
            {
                await this.ShowMessage("您的裝置不支援這個操作");
                return;
            }
            else if (Result == PhotoPermissionCheckResult.Deny)
            {
                await this.ShowMessage("尚未授權存取相機及儲存裝置");
                return;
            }

            List<string> LstOption = new List<string>() { "拍照", "選擇檔案" };
            // The second argument is the cancel button. Any other result, including a dismissal
            // that returns no option, passes the check below, matches no case and leaves TakePhoto
            // null.
            string SelectResult = await this.DisplayActionSheet("藥品圖片", "取消", null, LstOption.ToArray());

            if (SelectResult != "取消")
            {
                try
                {
                    // 顯示上傳動畫
                    this.ShowLoadingUI = true;

                    // 取得照片
                    ThimbnailPhotoResult TakePhoto = null;
                    // The same thumbnail percentage is passed whether the photo is taken or
                    // picked.
                    float Percentage = 0.2f;

                    switch (SelectResult)
                    {
                        case "拍照":
                            TakePhoto = await Globals.TakePhotoAsync(new TakePhotoOptions() { ThumbnailsPercentage = Percentage });
                            break;

                        case "選擇檔案":
                            TakePhoto = await Globals.PickPhotoAsync(new PickPhotoOptions() { ThumbnailsPercentage = Percentage });
                            break;
                    }

                    // A null result, such as no photo chosen, leaves both _Photo and the displayed
                    // image unchanged.
                    if (TakePhoto != null)
                    {
                        _Photo = TakePhoto.Thumbnails;
                        this.SvgImage.Source = Globals.GetImageSource(TakePhoto.Thumbnails);
                    }
                }
                catch (Exception err)
                {
                    err.LogOfExceptionAsync();
                    await this.ShowErrorMessage(err);
                }
                finally
                {
                    // 隱藏上傳動畫
                    this.ShowLoadingUI = false;
                }
            }
        }

        #endregion
    }
}
