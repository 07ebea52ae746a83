/*
 * Lets the user replace a head image from within the first-time-use page that created this view.
 * The owning page is passed to the constructor, and every message, action sheet and loading
 * indicator goes through it. A tap on the image checks photo permission, offers taking or picking
 * a photo, then stores the thumbnail in the page's view model and shows it in Image_Head.
 */
using FFImageLoading.Svg.Forms;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BasicDataView : ContentView
    {
        private FirstTimeUsePage _FirstTimeUsePage = null;

        public BasicDataView(FirstTimeUsePage ByPage)
        {
            InitializeComponent();

            _FirstTimeUsePage = ByPage;
        }

        private async void FontImageView_InfoIcon_OnTapped(object sender, EventArgs e)
        {
            await FirstTimeUseServices.ShowInfoMessage(_FirstTimeUsePage);
        }

        private async void OnHeadImageTapped(object sender, EventArgs e)
        {
            PhotoPermissionCheckResult CheckResult = await Globals.CheckTakeAndPickPhotoPerimission(); 
            if (CheckResult == PhotoPermissionCheckResult.Unsupport)
            {
                await _FirstTimeUsePage.ShowMessage("您的裝置不支援這個操作");
                return;
            }
            else if (CheckResult == PhotoPermissionCheckResult.Deny)
            {
                await _FirstTimeUsePage.ShowMessage("尚未授權存取相機及儲存裝置");
                return;
            }
            List<string> BtnCaptions = new List<string>() { "拍照", "選擇檔案" };
            string Action = await _FirstTimeUsePage.DisplayActionSheet("更換圖像", "取消", null, BtnCaptions.ToArray());
            if (Action != "取消")
            {
                try
                {
                    await _FirstTimeUsePage.SetLoadingVisibleAsync(true);
                    ThimbnailPhotoResult Photo = null;
                    // The same reduction factor goes to both the take and pick paths, so the
                    // stored thumbnail is scaled alike whichever is chosen.
                    const float ProportionsOfQuality = 0.2f;
                    // The cases compare against the same literal captions put in BtnCaptions;
                    // changing a caption without its case leaves Photo null.
                    switch (Action)
                    {
                        case "拍照":
                            Photo = await Globals.TakePhotoAsync(new TakePhotoOptions() {
                                ThumbnailsPercentage = ProportionsOfQuality
                            });
                            break;
                        case "選擇檔案":
                            Photo = await Globals.PickPhotoAsync(new PickPhotoOptions() { 
                                ThumbnailsPercentage = ProportionsOfQuality
                            });
                            break;
                    }
                    // Photo stays null when no case matched, leaving the view model and the image
                    // unchanged.
                    if (Photo != null)
                    {
                        // The page's binding context is cast to this view model; the thumbnail
                        // goes there and into Image_Head, so both hold the same value.
                        FirstTimeUseRequestViewModel vm = (_FirstTimeUsePage.BindingContext as FirstTimeUseRequestViewModel);
                        vm.HeadImage = Photo.Thumbnails;
                        Image_Head.Source = Globals.GetImageSource(Photo.Thumbnails);
                    }
                }
                catch (Exception ex)
                {
                    Logs.LogOfExceptionAsync(ex, false);
                    await _FirstTimeUsePage.ShowErrorMessage(ex);
                }
                finally
                {
                    // Runs after success or failure alike, so the loading indicator shown before
                    // capture is hidden again.
                    await _FirstTimeUsePage.SetLoadingVisibleAsync(false);
                }
            }
        }
    }
}
