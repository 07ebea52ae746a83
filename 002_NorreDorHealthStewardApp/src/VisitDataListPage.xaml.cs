/*
 * Shows a paged list of visit records, with or without a member id, and appends later pages as the
 * list scrolls. Both constructors prepare one shared request model that holds the member id, the
 * status filters and the page index. OnAppearing and the query button reload from page one, while
 * the load-more handler moves the page counter forward and adds rows to the same bound collection.
 * Messages from the detail and signing pages replace the member id, so the next load uses it.
 */
using System;
using System.Threading.Tasks;
using DralaTix.Net;
using DralaTix.Json;
using Web = NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitDataListPage : StandardButtonPage
    {

        /// <summary>
        /// Last page number requested; each full reload sets it back to 1, and load-more keeps it
        /// in step with the request model's PageIndex.
        /// </summary>
        private int _CurrentPage;
        /// <summary>
        /// Stops the load-more handler from starting a second request while one is still running.
        /// </summary>
        private bool _Loading;
        /// <summary>
        /// Collection bound to the list view; every full reload creates a new one, and load-more
        /// adds rows to whichever is current.
        /// </summary>
        private ObservableCollection<VisitListViewModel> _SearchData;
        /// <summary>
        /// Request state used by every load: member id, visit and result status filters, and page
        /// index.
        /// </summary>
        private VisitRequestViewModel _VisitRequestViewModel;

        public VisitDataListPage()
        {
            this.InitializeComponent();
            _VisitRequestViewModel = new VisitRequestViewModel();
            Button.IsVisible = false;
            Initialize();
        }

        /// <summary>
        /// Only this constructor shows the extra button, so DoWork can count on a member id from
        /// the caller.
        /// </summary>
        public VisitDataListPage(string MemberRowId)
        {
            this.InitializeComponent();
            _VisitRequestViewModel = new VisitRequestViewModel();
            _VisitRequestViewModel.MemberRowId = MemberRowId;
            Button.IsVisible = true;
            Initialize();
        }

        public void Initialize()
        {
            this.ButtonText = "補登訪視備忘錄";

            // These subscriptions update the member id when the detail or signing page sends one,
            // and the next OnAppearing reload uses it.
            MessagingCenter.Subscribe<VisitDetailPage, string>(this, "Hi", (sender, arg) => {
                _VisitRequestViewModel.MemberRowId = arg;
            });

            MessagingCenter.Subscribe<SignScreenPage, string>(this,"Hi2", (sender,arg) =>
           {
               _VisitRequestViewModel.MemberRowId = arg;
           });

        }

        #region ##### Page Events #####

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Reloads from page one each time the page appears, including when returning from a
            // pushed detail page.
            await LoadData();
        }

        #endregion

        #region ##### Load Data #####

        private async Task LoadData()
        {
            this.ShowLoadingUI = true;
            
            try
            {
                _SearchData = new ObservableCollection<VisitListViewModel>();
                // Setting both counters to 1 means the next load-more asks for page 2.
                _VisitRequestViewModel.PageIndex = 1;
                _CurrentPage = 1;
                var Response = await Services.VisitServices.GetVisitDataList(this._VisitRequestViewModel);
                // An unauthorized response ends the load here, and the finally block still hides
                // the loading indicator.
                if (!await this.CheckAuthorization(Response))
                {
                    return;
                }

                if (Response.Data != null)
                {
                    foreach (var item in Response.Data)
                    {
                        _SearchData.Add(item);
                    }
                }

                listView_Member.ItemsSource = _SearchData;
            }
            catch (Exception Ex)
            {
                Web.Logs.LogOfExceptionAsync(Ex);
                await ShowMessage("系統發生錯誤。");
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// Runs as list items come into view; the _Loading check drops calls that arrive while a
        /// page request is pending.
        /// </summary>
        private async void OnListLoadMore(object sender, ItemVisibilityEventArgs e)
        {
            if (_Loading)
            {
                return;
            }

            _Loading = true;
            // The page number is advanced before the request and is rolled back if the request
            // fails or authorization is refused, so the next load-more call asks for it again.
            _CurrentPage++;
            
            this.ShowLoadingUI = true;
           
            try
            {

                #region 取得當前選項資訊

                // Example: after a reload _CurrentPage is 1, so the first load-more asks for page
                // 2, and a failed request puts it back to 1.
                _VisitRequestViewModel.PageIndex = _CurrentPage;

                // A picker value is copied only when one is selected, so a cleared picker leaves
                // the earlier status in the request.
                if (VisitStatus.SelectedValue != null)
                {
                    _VisitRequestViewModel.VisitStatus = (Web.VisitScheduleStatus?)VisitStatus.SelectedValue;
                }

                if (ResultStatus.SelectedValue != null)
                {
                    _VisitRequestViewModel.ResultStatus = (Web.VisitScheduleStatus?)ResultStatus.SelectedValue;

                }
                #endregion

                var Response = await NorreDor.HealthStewardApp.Services.VisitServices.GetVisitDataList(_VisitRequestViewModel);
                // Unlike the full reload, any status other than OK also counts as a failure here.
                if (!await this.CheckAuthorization(Response) || Response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    _CurrentPage--;
                    return;
                }

                if (Response.Data != null)
                {
                    foreach (var item in Response.Data)
                    {
                        _SearchData.Add(item);
                    }
                }

                await  Task.Run(()=> {
                    listView_Member.ItemsSource = _SearchData;
                });

            }
            catch (Exception Ex)
            {
                // Exceptions also roll the page back, so _CurrentPage matches the pages that were
                // actually added.
                _CurrentPage--;
                Web.Logs.LogOfExceptionAsync(Ex);
                await ShowErrorMessage(Ex);
            }
            finally
            {
                this.ShowLoadingUI = false;
                // Cleared in finally so a later scroll can still load the next page after an
                // error.
                _Loading = false;
            }
        }
        #endregion

        #region ##### Event Handle #####

        /// <summary>
        /// 切換清單
        /// </summary>
        private async void listView_Member_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var temp = e.Item as VisitListViewModel;

            // Records entered through this app open the detail page; records from any other source
            // open the after-visit detail page.
            if (temp.InputSource == Web.VisitInputSource.Me)
            {
                await Navigation.PushAsync(new VisitDetailPage(temp.RowId,temp.MemberRowId,"Org"));
            }
            else
            {
                await Navigation.PushAsync(new VisitAfterDetailPage(temp.RowId,temp.MemberRowId));
            }
        }

        /// <summary>
        /// 查詢按鈕
        /// </summary>

        private async void StandardButton_Clicked(object sender, EventArgs e)
        {
            if (VisitStatus.SelectedValue != null)
            {
                _VisitRequestViewModel.VisitStatus = (Web.VisitScheduleStatus?)VisitStatus.SelectedValue;
            }

            if (ResultStatus.SelectedValue != null)
            {
                _VisitRequestViewModel.ResultStatus = (Web.VisitScheduleStatus?)ResultStatus.SelectedValue;
            }

            // The filters go into the shared request before LoadData, which starts again at page
            // one and replaces the list; the filter panel closes after the reload ends.
            ApplyFilter = true;
            _VisitRequestViewModel.PageIndex = 1;
            await LoadData();
            ShowFilterView = false;
        }


        /// <summary>
        /// 切換編輯訪視記錄
        /// </summary>
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            var temp = (sender as ContentView).BindingContext as VisitListViewModel;
            // Device-entered records open the after-visit page on the stack; all others, including
            // a null source, open the detail page modally inside its own navigation page.
            if (temp.InputSource != null&&temp.InputSource == Web.VisitInputSource.Device)
            {
                await Navigation.PushAsync(new VisitAfterDetailPage(temp.RowId,temp.MemberRowId)); 
            }
            else
            {
                await Navigation.PushModalAsync(new ExtendNavigationPage(new VisitDetailPage(temp.RowId, temp.MemberRowId, "Org")));
            }
        }

        #endregion

        #region Button Work

        protected override async Task DoWork()
        {
            // Opens the after-visit page for the current member id, which a message from another
            // page may have replaced.
            await Navigation.PushAsync(new VisitAfterDetailPage(_VisitRequestViewModel.MemberRowId));
        }

        #endregion
    }
}
