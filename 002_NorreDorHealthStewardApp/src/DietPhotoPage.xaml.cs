/*
 * Lets the user add a new diet photo record, or edit or delete an existing one, depending on
 * whether a row id was passed to the constructor. Setup runs from OnShown rather than OnAppearing.
 * It builds a fresh view model, loads the existing record through DietServices when editing, and
 * wires tap handlers for the photo and the delete icon. A chosen photo is kept as thumbnail bytes
 * in _Photo, apart from the view model. Confirm validates the form, sends an add or update
 * request, raises UpdateCompleted and pops the page, and delete follows the same request, notify
 * and pop sequence.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DietPhotoPage : StandardButtonPage
    {
        /// <summary>
        /// Thumbnail bytes from the last capture or pick. This is null until the user chooses a
        /// photo in this session.
        /// </summary>
        byte[] _Photo;
        public DietPhotoViewModel _ViewModel;
        /// <summary>
        /// Row id of the record being edited. A null or empty value puts the page in adding mode.
        /// </summary>
        private string _RowId;
        private bool _IsAdding;
        /// <summary>
        /// Raised after an add, update or delete request that did not throw, whatever status code
        /// the server returned, so the opening page can refresh.
        /// </summary>
        public event EventHandler UpdateCompleted;

        public DietPhotoPage()
        {
            InitializeComponent();
        }

        public DietPhotoPage(string ByRowId)
        {
            InitializeComponent();
            _RowId = ByRowId;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnShown()
        {
            base.OnShown();
            // Initialize is async void and is not awaited, so OnShown returns before any record
            // has loaded.
            Initialize();
        }

        private async void Initialize()
        {
            ShowLoadingUI = true;
            // The mode is decided here rather than in the constructor, so _IsAdding is only
            // meaningful once Initialize has run.
            _IsAdding = string.IsNullOrEmpty(_RowId);
            _ViewModel = new DietPhotoViewModel();
            FontImageView_Delete.IsVisible = !_IsAdding;
            if (!_IsAdding)
            {
                // Fills the new view model before it becomes the BindingContext below, so the form
                // first renders the fetched values.
                await QueryDate();
                var DeleteTap = new TapGestureRecognizer();
                DeleteTap.Tapped += DeleteTap_Tapped;
                FontImageView_Delete.GestureRecognizers.Add(DeleteTap);
            }

            var PhotoTap = new TapGestureRecognizer();
            PhotoTap.Tapped += Photo_Tapped;
            Image_Photo.GestureRecognizers.Add(PhotoTap);

            BindingContext = _ViewModel;
            Button.IsVisible = true;
            ButtonText = "完成";
            ShowLoadingUI = false;
        }

        private async Task QueryDate()
        {
            await GetData();
        }

        private async Task GetData()
        {
            var Response = await DietServices.GetDiet(_RowId);
            // When CheckAuthorization returns false, loading stops and the view model keeps its
            // default values.
            if (!await CheckAuthorization(Response, true)) { return; }
            if (Response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // A record that cannot be fetched closes the page instead of leaving an empty edit
                // form.
                await Navigation.PopAsync();
                return;
            }
            _ViewModel.CopyFromObject(Response.Data);
        }

        /// <summary>
        /// Gathers every failing rule into one newline-separated message, so the user sees all
        /// problems at once. The form is valid only when Msg stays empty.
        /// </summary>
        private bool IsValid(out string Msg)
        {
            Msg = string.Empty;
            if (MealDateTimeView.Date == DateTime.MinValue)
            {
                Msg += "請選擇日期\n";
            }
            if (MealDateTimeView.MealTime == MealTimeType.Unknown)
            {
                Msg += "請選擇時段\n";
            }
            // When editing, the photo URL loaded into the view model satisfies the rule. When
            // adding, the thumbnail bytes in _Photo are required.
            if (!string.IsNullOrEmpty(_RowId) && string.IsNullOrEmpty(_ViewModel.Photo))
            {
                Msg += "請選擇檔案\n";
            }
            else if (string.IsNullOrEmpty(_RowId))
            {
                if (_Photo == null || _Photo.Length == 0)
                {
                    Msg += "請選擇檔案\n";
                }
            }
            // Empty remarks pass, but anything over 500 characters fails. For example, 512
            // characters produces a message quoting 512.
            if (!string.IsNullOrEmpty(TextAreaView_Remarks.Text) && TextAreaView_Remarks.Text.Length > 500)
            {
                Msg += string.Format("備註長度不可超過500字，目前已輸入{0}個字\n", TextAreaView_Remarks.Text.Length);
            }
            return string.IsNullOrEmpty(Msg);
        }

        private async void Photo_Tapped(object sender, EventArgs e)
        {
            // Both camera and storage access are checked up front, because the sheet below offers
            // both sources.
            PhotoPermissionCheckResult Result = await Globals.CheckTakeAndPickPhotoPerimission();
            if (Result == PhotoPermissionCheckResult.Unsupport)
            {
                await ShowMessage("您的裝置不支援這個操作");
                return;
            }
            else if (Result == PhotoPermissionCheckResult.Deny)
            {
                await ShowMessage("尚未授權存取相機及儲存裝置");
                return;
            }
            var Actions = new List<string>() { "拍照", "選擇檔案" };
            var Action = await DisplayActionSheet("新增飲食", "取消", null, Actions.ToArray());
            // Any answer other than the cancel text enters the block. A value matching neither
            // case leaves Photo null, so nothing changes.
            if (Action != "取消")
            {
                try
                {
                    ShowLoadingUI = true;
                    ThimbnailPhotoResult Photo = null;
                    // Both sources request a thumbnail at a 0.2 ratio, and only the thumbnail
                    // bytes are stored, shown and later uploaded.
                    float ThumbnailsPercentage = 0.2f;
                    switch (Action)
                    {
                        case "拍照":
                            Photo = await Globals.TakePhotoAsync(new TakePhotoOptions { ThumbnailsPercentage = ThumbnailsPercentage });
                            break;
                        case "選擇檔案":
                            Photo = await Globals.PickPhotoAsync(new PickPhotoOptions { ThumbnailsPercentage = ThumbnailsPercentage });
                            break;
                    }

                    if (Photo != null)
                    {
                        _Photo = Photo.Thumbnails;
                        Image_Photo.Source = Globals.GetImageSource(Photo.Thumbnails);
                    }
                }
                catch (Exception ex)
                {
                    Logs.LogOfExceptionAsync(ex, false);
                    await ShowErrorMessage(ex);
                }
                finally
                {
                    ShowLoadingUI = false;
                }
            }
        }

        protected override async void OnConfirmClicked(object sender, EventArgs e)
        {
            string Message;
            // Validation runs before the loading overlay, so an invalid form never reaches the
            // server.
            if (!IsValid(out Message)) { await ShowMessage(Message); return; }
            try
            {
                ShowLoadingUI = true;
                base.OnConfirmClicked(sender, e);
                if (_IsAdding)
                {
                    // Amount carries a single placeholder pair of an empty name and zero. Photo is
                    // the thumbnail that IsValid required in adding mode.
                    var RequestViewModel = new DietAddRequestViewModel
                    {
                        Date = MealDateTimeView.Date,
                        MealTime = MealDateTimeView.MealTime,
                        Photo = _Photo,
                        Remarks = TextAreaView_Remarks.Text,
                        Calories = NumericPickerView_Cal.Value,
                        Amount = new List<Tuple<string, int>>
                        {
                            Tuple.Create(string.Empty,0)
                        }
                    };
                    var Response = await DietServices.AddDiet(RequestViewModel);
                    if (Response.StatusCode != System.Net.HttpStatusCode.OK) 
                    {
                        // IsValid left Message empty, so it becomes non-empty only when the server
                        // returns a non-OK status with text in Data.
                        Message = Response.Data;
                    }
                }
                else
                {
                    var RequestViewModel = new DietUpdateRequestViewModel
                    {
                        Date = MealDateTimeView.Date,
                        MealTime = MealDateTimeView.MealTime,
                        Remarks = TextAreaView_Remarks.Text,
                        Calories = NumericPickerView_Cal.Value,
                        RowId = _RowId,
                        Amount = new List<Tuple<string, int>>
                        {
                            Tuple.Create(string.Empty,0)
                        }
                    };
                    // The photo is attached only when the user picked a new one in this session;
                    // otherwise the request's Photo keeps its default.
                    if (_Photo != null)
                    {
                        RequestViewModel.Photo = _Photo;
                    }
                    var Response = await DietServices.UpdateDiet(RequestViewModel);
                    if (Response.StatusCode != System.Net.HttpStatusCode.OK) 
                    {
                        Message = Response.Data; 
                    }
                }
                // Listeners are notified before any error text is shown, whether or not the server
                // accepted the change.
                UpdateCompleted?.Invoke(this, EventArgs.Empty);
                if (!string.IsNullOrEmpty(Message)) 
                {
                    await ShowMessage(Message); 
                }
                // The page closes after any response that did not throw. After an exception it
                // stays open so the user can retry.
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void DeleteTap_Tapped(object sender, EventArgs e)
        {
            // The delete icon is wired only in editing mode, and this guard returns early if the
            // row id is empty.
            if (string.IsNullOrEmpty(_RowId)) { return; }
            try
            {
                ShowLoadingUI = true;
                // Deletion runs immediately on tap, with no confirmation prompt in this handler.
                var Response = await DietServices.DeleteDiet(_RowId);
                if (Response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    UpdateCompleted?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    await ShowMessage(Response.Data);
                }
                UpdateCompleted?.Invoke(this, EventArgs.Empty);
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
                // This runs on every path, so a pop is also attempted after a failed or thrown
                // deletion.
                await Navigation.PopAsync();
            }
        }
    }
}
