/*
 * Shows the account's head images as 100×100 thumbnails in a flex layout, each with a tap handler
 * tied to its own record. A tap offers two actions. Choosing stores the record in SelectedImage,
 * raises CompletedSaveData and pops the page. Deleting asks for confirmation, then deletes and
 * reloads. The add button checks camera and storage permission, takes or picks a photo, uploads
 * its thumbnail and reloads. LoadImages is the one place that rebuilds the thumbnails, run on
 * showing and after each upload or delete.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 大頭貼: the account's head images (AccountServices); a new one comes from the camera or the
    /// gallery, a tapped one is chosen (SelectedImage, CompletedSaveData, back to the account page,
    /// which saves it with the account) or deleted.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeadImageSetPage : StandardPage
    {
        /// <summary>
        /// Raised before PopAsync, so a listener reads SelectedImage while this page is still on
        /// the navigation stack.
        /// </summary>
        public event EventHandler CompletedSaveData;

        /// <summary>
        /// The image chosen; null until one is.
        /// </summary>
        public FileUploadRecordViewModel SelectedImage { get; private set; }

        public HeadImageSetPage(AccountDataViewModel ByViewModel)
        {
            InitializeComponent();
            ShowAddButton = true;
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await LoadImages();
        }

        private async Task LoadImages()
        {
            await SetLoadingVisibleAsync(true);
            try
            {
                var DataResponse = await AccountServices.GetHeadImages();
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }
                // Cleared only after the authorization check passes, so a failed load keeps the
                // old thumbnails; a null Data leaves the layout empty.
                FlexLayout_Images.Children.Clear();
                foreach (var Record in DataResponse.Data ?? new List<FileUploadRecordViewModel>())
                {
                    var Image = new Image() { Source = Globals.GetImageSource(Record.FileData), Aspect = Aspect.AspectFill, WidthRequest = 100, HeightRequest = 100, Margin = 4 };
                    var Tap = new TapGestureRecognizer();
                    // The lambda captures this pass's Record, since a foreach variable is fresh on
                    // each pass, so each thumbnail acts on its own record.
                    Tap.Tapped += (sender, e) => OnImageTapped(Record);
                    Image.GestureRecognizers.Add(Tap);
                    FlexLayout_Images.Children.Add(Image);
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }

        private async void OnImageTapped(FileUploadRecordViewModel ByRecord)
        {
            // Cancelling or dismissing returns neither action text, and nothing happens.
            string Action = await DisplayActionSheet("大頭貼", "取消", null, "設為大頭貼", "刪除");
            if (Action == "設為大頭貼")
            {
                SelectedImage = ByRecord;
                CompletedSaveData?.Invoke(this, EventArgs.Empty);
                await Navigation.PopAsync();
            }
            else if (Action == "刪除" && await ShowConfirm("確定要刪除這張圖片？", "我確定", "再考慮一下"))
            {
                // Only a confirmed 刪除 reaches here. The thumbnails are rebuilt only when the reply
                // passes the authorization check.
                var DataResponse = await AccountServices.DeleteHeadImage(ByRecord.RowId);
                if (await CheckAuthorization(DataResponse, true))
                {
                    await LoadImages();
                }
            }
        }

        /// <summary>
        /// Adds a picture taken or picked, as a thumbnail.
        /// </summary>
        protected override async void DoAdd()
        {
            // Permission is checked before any sheet opens, so an unsupported device or a refusal
            // ends with a message and no choice.
            PhotoPermissionCheckResult CheckResult = await Globals.CheckTakeAndPickPhotoPerimission();
            if (CheckResult == PhotoPermissionCheckResult.Unsupport)
            {
                await ShowMessage("您的裝置不支援這個操作");
                return;
            }
            if (CheckResult == PhotoPermissionCheckResult.Deny)
            {
                await ShowMessage("尚未授權存取相機及儲存裝置");
                return;
            }
            string Action = await DisplayActionSheet("新增圖像", "取消", null, "拍照", "選擇檔案");
            ThimbnailPhotoResult Photo = null;
            try
            {
                if (Action == "拍照")
                {
                    // Both sources ask for a thumbnail with ThumbnailsPercentage 0.2, and only
                    // Photo.Thumbnails is uploaded, not the full photo.
                    Photo = await Globals.TakePhotoAsync(new TakePhotoOptions() { ThumbnailsPercentage = 0.2f });
                }
                else if (Action == "選擇檔案")
                {
                    Photo = await Globals.PickPhotoAsync(new PickPhotoOptions() { ThumbnailsPercentage = 0.2f });
                }
                // Photo stays null when the sheet was cancelled or when the camera or picker
                // returned nothing, and no upload is made.
                if (Photo == null)
                {
                    return;
                }
                var DataResponse = await AccountServices.SaveHeadImage(Photo.Thumbnails);
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }
                // A non-OK reply shows the server's own message and leaves the thumbnails as they
                // are.
                if (DataResponse.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage(DataResponse.Message);
                    return;
                }
                await LoadImages();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
        }
    }
}
