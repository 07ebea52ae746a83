/*
 * Drives a feedback form page. Each time the page is shown, it binds a fresh
 * UserFeedbackRequestViewModel, and the page's standard button runs DoWork. DoWork requires a
 * category and passing validation, copies image bytes from the picture views in
 * FlexLayout_Pictures into the view model, then calls SaveData. SaveData sends the form through
 * UserFeedbackServices and records the outcome in _SaveSucceeded, which DoWork reads to decide
 * whether to leave the page. OnUploadPictureTapped adds a thumbnail view from the camera or
 * gallery, and tapping a thumbnail offers to remove it.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserFeedbackAddPage : StandardButtonPage
    {

        /// <summary>
        /// Holds the bound form state, which DoWork validates and SaveData sends.
        /// </summary>
        UserFeedbackRequestViewModel _ViewModel;

        /// <summary>
        /// Written only by SaveData, which resets it to false at the start of each attempt, so an
        /// earlier success cannot cause navigation after a later failed send.
        /// </summary>
        bool _SaveSucceeded;

        public UserFeedbackAddPage()
        {
            InitializeComponent();
            
        }

        protected override void OnShown()
        {
            base.OnShown();
            // Runs on every showing rather than once in the constructor, so the form restarts with
            // a new, empty view model whenever the page appears.
            Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {

            ButtonText = "發送";

            _ViewModel = new UserFeedbackRequestViewModel();

            // Starts empty and is rebuilt from the layout's children in DoWork, so deleted
            // thumbnails never linger here.
            _ViewModel.Pictures = new List<byte[]>();

            BindingContext = _ViewModel;

        }

        protected override async Task DoWork()
        {
            ShowLoadingUI = true;

            try
            {
                // Checked before TryValidateObject, so an unselected category gets its own prompt
                // and validation does not run.
                if (_ViewModel.Type == FeedbackType.None)
                {
                    await DisplayAlert("溫馨提醒", "請選擇 分類", "我知道了");
                    return;
                }

                if (await TryValidateObject(_ViewModel, true))
                {
                    _ViewModel.Pictures.Clear();
                    // Starts at index 1, skipping the layout's first child; each later child is
                    // treated as a PictureItemView added by OnUploadPictureTapped. For example,
                    // with three children only items 1 and 2 are copied, in on-screen order.
                    for (int i = 1; i < FlexLayout_Pictures.Children.Count; i++)
                    {
                        PictureItemView item = FlexLayout_Pictures.Children[i] as PictureItemView;
                        _ViewModel.Pictures.Add(item.ImageByteArray);
                    }

                    await SaveData();

                    // SaveData catches its own errors, so success is read from the flag rather
                    // than from an exception, and the page stays open on failure.
                    if (_SaveSucceeded)
                    {
                        await Navigation.PopAsync();
                    }
                }

            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// 儲存
        /// </summary>
        public async Task SaveData()
        {
            ShowLoadingUI = true;
            _SaveSucceeded = false;

            const string SUCC_TITLE = "發送成功";
            const string SUCC_MESSAGE = "感謝您的提問，系統已收到您的問題，待處理人員了解問題後會盡快回覆您。";

            try
            {
                var response = await UserFeedbackServices.SaveData(_ViewModel);

                // Any status other than OK, even another 2xx code, is shown using the response
                // message and leaves _SaveSucceeded false.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {

                    _SaveSucceeded = true;

                    await DisplayAlert(SUCC_TITLE, SUCC_MESSAGE, "我知道了");

                    return;
                }

                await ShowMessage(response.Message);

            }
            catch (Exception e)
            {
                Logs.LogOfExceptionAsync(e);
                await ShowErrorMessage(e);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
        private async void OnUploadPictureTapped(object sender, EventArgs e)
        {
            // An unsupported device or denied access ends the handler with a message before the
            // action sheet appears.
            var permissionResult = await Globals.CheckTakeAndPickPhotoPerimission();

            if (permissionResult == PhotoPermissionCheckResult.Unsupport)
            {
                await ShowMessage("您的裝置不支援這個操作");
                return;
            }

            if (permissionResult == PhotoPermissionCheckResult.Deny)
            {
                await ShowMessage("尚未授權存取相機及儲存裝置");
                return;
            }


            List<string> actionSheetItems = new List<string>
            {
                "拍照",
                "選擇檔案"
            };

            var button = await DisplayActionSheet("新增圖片", "取消", null, actionSheetItems.ToArray());

            if (button != "取消")
            {
                try
                {
                    ShowLoadingUI = true;

                    ThimbnailPhotoResult photo = null;

                    // Passed to both capture paths; only photo.Thumbnails is kept and later sent,
                    // never a full-size image.
                    var ThumbnailsPercentage = 0.2f;

                    switch (button)
                    {
                        case "拍照":
                            photo = await Globals.TakePhotoAsync(new TakePhotoOptions() { ThumbnailsPercentage = ThumbnailsPercentage });
                            break;
                        case "選擇檔案":
                            photo = await Globals.PickPhotoAsync(new PickPhotoOptions() { ThumbnailsPercentage = ThumbnailsPercentage });
                            break;
                    }

                    // A null result adds nothing; this also covers a sheet result matching neither
                    // case in the switch.
                    if (photo != null)
                    {
                        PictureItemView picture = new PictureItemView();
                        picture.SvgImageSource = Globals.GetImageSource(photo.Thumbnails);
                        picture.ImageByteArray = photo.Thumbnails;


                        // Each new thumbnail gets this handler, so tapping it offers deletion.
                        picture.Clicked += PictureItem_Clicked;
                        this.FlexLayout_Pictures.Children.Add(picture);

                    }
                }
                catch (Exception ex)
                {
                    Logs.LogOfExceptionAsync(ex);
                    await ShowErrorMessage(ex);
                }
                finally
                {
                    ShowLoadingUI = false;
                }

            }
        }

        private async void PictureItem_Clicked(object sender, EventArgs e)
        {
            var returnVal = await DisplayAlert("溫馨提醒", "確認要刪除此圖片?", "好", "不要");
            if (returnVal)
            {
                PictureItemView picture = sender as PictureItemView;

                if (picture is null)
                {
                    return;
                }

                // Removing the view is enough to drop the picture, because DoWork rebuilds
                // Pictures from the layout's children at send time.
                FlexLayout_Pictures.Children.Remove(picture);

            }
        }
    }
}
