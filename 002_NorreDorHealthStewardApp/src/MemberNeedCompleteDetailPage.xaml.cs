/*
 * Loads a member's details for a row id and lets the user supply a consent image, which is then
 * uploaded for that member. When the page is shown, LoadData fetches the member and makes it the
 * binding context. The button handler checks photo permissions, offers taking a photo or picking a
 * file, then stores the bytes in _UploadByte and previews the image. DoWork sends those bytes
 * through the same request model that carried the row id for loading, and pops the page when the
 * upload succeeds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Plugin.Permissions.Abstractions;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberNeedCompleteDetailPage : StandardButtonPage
    {
        private string                            _RowId;
        /// <summary>
        /// Shared by loading and uploading; only the row-id constructor creates it.
        /// </summary>
        private MemberRequestViewModel            _MemberRequestViewModel;
        private NorreDor.HealthStewardApp.ViewModels.MemberViewModel  _MemberReponseViewModel;
        /// <summary>
        /// Set by the photo or file choice and read by DoWork; an upload goes ahead only when it is
        /// non-empty.
        /// </summary>
        private byte[] _UploadByte;

        public MemberNeedCompleteDetailPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the row id both in the request model and separately, and sets the standard button
        /// caption.
        /// </summary>
        public MemberNeedCompleteDetailPage(string RowId)
        {
            InitializeComponent();
            _MemberRequestViewModel = new MemberRequestViewModel();
            _MemberRequestViewModel.RowId = RowId;
            _RowId = RowId;
            ButtonText = "完成";
        }

        protected override async void OnShown()
        {
            base.OnShown();

            await LoadData();
        }

        /// <summary>
        /// The loading indicator is cleared in finally on every path, including the early return
        /// after a failed authorization check.
        /// </summary>
        private async Task LoadData()
        {
            ShowLoadingUI = true;
            try
            {
                var MemberDataResponse = await MemberServices.GetMemberInfo(_MemberRequestViewModel);

                // When the check fails, the method returns before the binding context is set, so
                // the page keeps its previous bindings.
                if (!await CheckAuthorization(MemberDataResponse))
                {
                    return;
                }

                _MemberReponseViewModel = MemberDataResponse.Data;

                this.BindingContext = _MemberReponseViewModel;

                var HealthReminderRequestViewModel = new NorreDor.HealthSteward.ViewModels.HealthReminderRequestViewModel();
                HealthReminderRequestViewModel.MemberRowId = _RowId;

            }
            catch (Exception ex)
            {
                NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ex);
                await base.ShowMessage("系統發生錯誤。");
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void StandardButton_Clicked(object sender, EventArgs e)
        {
            // Camera and storage access are both checked before any option is offered; unsupported
            // and denied results each show a message and stop here.
            var Result = await Globals.CheckTakeAndPickPhotoPerimission();

            if (Result == PhotoPermissionCheckResult.Unsupport)
            {
                await base.ShowMessage("您的裝置不支援這個操作");
                return;
            }

            if (Result == PhotoPermissionCheckResult.Deny)
            {
                await base.ShowMessage("尚未授權存取相機及儲存裝置");
                return;
            }

            var OptionData = new List<string>();
            OptionData.Add("拍照");
            OptionData.Add("選擇檔案");
            // The action sheet runs on the main thread, so the rest of the selection, including
            // the loading indicator, happens inside this callback.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var Action = await DisplayActionSheet("上傳同意書", "取消", null, OptionData.ToArray());
                // Only the two option strings lead to work; any other result passes through both
                // branches unchanged.
                if (Action != "取消")
                {
                    ShowLoadingUI = true;
                    try
                    {


                        if (Action == "拍照")
                        {
                            // Requests a thumbnail at 0.5 of the original size; the thumbnail
                            // bytes are what get uploaded.
                            var MediaFile = await Globals.TakePhotoAsync(new TakePhotoOptions() { ThumbnailsPercentage = 0.5f });

                            if (MediaFile != null)
                            {
                                var s1 = new System.IO.MemoryStream(MediaFile.Thumbnails);
                                var buf = new byte[s1.Length];
                                s1.Read(buf, 0, buf.Length);
                                _UploadByte                    = buf;
                                // The preview shows the full original photo, while _UploadByte
                                // holds the smaller thumbnail.
                                this.MyImage.Source = ImageSource.FromStream(() => { return new System.IO.MemoryStream(MediaFile.Original); });
                                // This return leaves only the callback, and finally still turns
                                // off the loading indicator.
                                return;
                            }
                        }

                        if (Action == "選擇檔案")
                        {
                            var FileData = await Plugin.FilePicker.CrossFilePicker.Current.PickFile();
                            if (FileData != null)
                            {
                                // Takes the text after the last dot as the extension, for example
                                // "scan.page.JPG" gives "JPG"; a name with no dot gives an empty
                                // string.
                                var files = FileData.FileName.Split('.');
                                var fileName = files.Length > 1 ? files[files.Length - 1] : string.Empty;
                                // The comparison is case-sensitive, so a mixed-case extension such
                                // as "Png" takes the alert branch.
                                if (fileName == "Jpg" || fileName == "PNG" || fileName == "JPG" || fileName == "jpg" || fileName == "png")
                                    this.MyImage.Source = ImageSource.FromStream(() => { return new System.IO.MemoryStream(FileData.DataArray); });
                                else
                                    await DisplayAlert("filename", FileData.FileName, "OK");
                                // The picked bytes are kept for upload whether or not the file was
                                // previewed as an image.
                                _UploadByte = FileData.DataArray;

                            }

                        }
                    }
                    catch (Exception ce)
                    {
                        NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ce);
                        return;
                    }
                    finally { ShowLoadingUI = false; }
                }
            });
        }

        protected override async Task DoWork()
        {
            try
            {
                // Without picked bytes, a prompt is shown and nothing is sent.
                if (_UploadByte != null && _UploadByte.Length>0)
                {
                    ShowLoadingUI = true;

                    // The upload always uses this fixed file name, whatever the source file was.
                    _MemberRequestViewModel.ConsentDataName = "1.png";
                    _MemberRequestViewModel.ConsentData = _UploadByte;

                    var DataResponse = await NorreDor.HealthStewardApp.Services.MemberServices.UpadteMemberConsentData(_MemberRequestViewModel);

                    if (!await CheckAuthorization(DataResponse))
                    {
                        return;
                    }

                    // Only an OK status closes the page; any other status keeps it open with an
                    // error message.
                    if (DataResponse.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                            await this.Navigation.PopAsync();

                    }
                    else
                    {
                        await base.ShowMessage("系統發生錯誤了。");
                    }
                }
                else
                {
                    await base.ShowMessage("請先選擇圖片檔案");
                    return;
                }
            }
            catch (Exception ex)
            {
                NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ex);
                await base.ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }
    }
}
