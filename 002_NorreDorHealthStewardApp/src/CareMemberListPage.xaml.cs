/*
 * Shows a paged, keyword-filtered list of care members and opens a member's detail page when one
 * is tapped. LoadData resets paging to page one, fetches the list, checks authorization and binds
 * a fresh collection to the list view. OnListLoadMore then appends later pages to that same
 * collection as items come into view. The keyword from the last request carries over to those
 * later pages. Both tap handlers require camera and storage permission before navigating.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareMemberListPage : StandardPage
    {
        #region Properties
        /// <summary>
        /// Zero means no first load has run yet, so load-more does nothing. LoadData sets it to 1
        /// before its request, so it stays 1 even if that request fails.
        /// </summary>
        int _CurrentPage = 0;
        /// <summary>
        /// Guards only OnListLoadMore against overlapping page requests; LoadData never sets it.
        /// </summary>
        bool _Loading = false;
        ObservableCollection<CareMemberListViewModel> _SearchData;
        MemberRequestViewModel _RequestData;

        #endregion

        #region Constructors
        public CareMemberListPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// 當畫面要顯示時
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // A new default request replaces any keyword request from the search button, so every
            // reappearance, including returning from a detail page, reloads page one without the
            // previous filter.
            _RequestData = new MemberRequestViewModel();
            await this.LoadData(_RequestData);
        }

        #endregion

        #region Function
        /// <summary>
        /// 載入會員(從第一頁開始載入)
        /// </summary>
        private async Task LoadData(MemberRequestViewModel RequestData)
        {
            ShowLoadingUI = true;

            try
            {
                _CurrentPage = 1;
                RequestData.PageIndex = _CurrentPage;
                // The collection is replaced before the request, but ItemsSource is assigned only
                // after authorization passes.
                _SearchData = new ObservableCollection<CareMemberListViewModel>();
                var Response = await CareMemberServices.GetCareMemberList(RequestData);
                if (!(await this.CheckAuthorization(Response, true)))
                {
                    return;
                }
                if (Response.Data != null)
                {
                    foreach (var Data in Response.Data)
                    {
                        _SearchData.Add(Data);
                    }
                }
                // Later pages are added to this bound ObservableCollection, so the list view
                // updates without reassigning ItemsSource.
                this.listView_CareMember.ItemsSource = _SearchData;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowMessage("系統發生錯誤。");
            }
            finally
            {
                // Runs on the early authorization return too, so the loading indicator is always
                // cleared.
                ShowLoadingUI = false;
            }
        }
        #endregion

        #region Events
        private async void OnListLoadMore(object sender, ItemVisibilityEventArgs e)
        {
            // Example: after page one loads, an item becoming visible requests page 2; if that
            // request fails, the page number returns to 1 and the next visible item retries page
            // 2.
            if (this._Loading || _CurrentPage == 0) { return; }
            this._Loading = true;
            // The page number is advanced before the request and is rolled back if the request
            // fails or authorization is refused.
            _CurrentPage++;
            this.ShowLoadingUI = true;
            try
            {
                // The keyword is taken from the last request, so later pages use the same filter
                // as page one.
                _RequestData = new MemberRequestViewModel()
                {
                    KeyWords = _RequestData.KeyWords,
                    PageIndex = _CurrentPage,
                };
                var Response = await CareMemberServices.GetCareMemberList(_RequestData);
                // Unlike LoadData, a non-OK status code also counts as failure here.
                if (!(await this.CheckAuthorization(Response, true)) || Response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    _CurrentPage--;
                    return;
                }
                // Nothing is appended until LoadData has created the collection.
                if (Response.Data != null && _SearchData != null)
                {
                    foreach (var Data in Response.Data)
                    {
                        _SearchData.Add(Data);
                    }
                }
            }
            catch (Exception ex)
            {
                _CurrentPage--;
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                this.ShowLoadingUI = false;
                this._Loading = false;
            }
        }
        /// <summary>
        /// 查詢按鈕按下
        /// </summary>
        private async void Button_Clicked(object sender, EventArgs e)
        {
            //重新讀取會員列表
            _RequestData = new MemberRequestViewModel()
            {
                KeyWords = this.KeyWords.Text,
                PageIndex = 1,
            };
            await this.LoadData(_RequestData);
            // The filter view hides only after the reload has finished, error or not.
            this.ShowFilterView = false;
        }
        #endregion

        private async void ListView_CareMember_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Opening a detail page requires camera and storage permission; without it, the user
            // sees a message and stays on the list.
            var result = await Globals.CheckTakeAndPickPhotoPerimission();
            if (result != PhotoPermissionCheckResult.Allow)
            {
                await ShowMessage("尚未授權存取相機及儲存裝置");
                return;
            }
            var Data = e.Item as CareMemberListViewModel;
            await this.Navigation.PushAsync(new CareMemberDetailPage(Data.RowId));
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Handles taps on an item's content view, so the member is read from that view's
            // BindingContext rather than from event arguments.
            var ContentView = sender as ContentView;
            var result = await Globals.CheckTakeAndPickPhotoPerimission();
            if (result!= PhotoPermissionCheckResult.Allow)
            {
                await ShowMessage("尚未授權存取相機及儲存裝置");
                return;
            }
            var Data = ContentView.BindingContext as CareMemberListViewModel;
            await this.Navigation.PushAsync(new CareMemberDetailPage(Data.RowId));
        }
    }
}
