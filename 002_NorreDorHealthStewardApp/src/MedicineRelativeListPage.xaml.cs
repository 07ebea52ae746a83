/*
 * Shows a paged list of relatives from the medicine alarm service and lets the user pick one.
 * After the page is drawn, Initialize requests page 1 and binds it to the list. The load-more
 * handler requests the following pages and appends them to the same bound collection. Picking a
 * row, either through list selection or by tapping its frame, wraps it as a relative taker, raises
 * SelectRelative and closes the page.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MedicineRelativeListPage : StandardPage
    {
        /// <summary>
        /// Holds only the most recently fetched page, because GetData copies each response into it
        /// in turn.
        /// </summary>
        MedicineRelativeListResponseViewModel _ViewModel;
        /// <summary>
        /// Carries the page number that GetData sends, which the load-more handler advances.
        /// </summary>
        MedicineRelativeListRequestViewModel _Request;

        /// <summary>
        /// 親友選取事件
        /// </summary>
        public event EventHandler SelectRelative;

        public MedicineRelativeListPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 繪圖之後初始化
        /// </summary>
        protected override void OnShown()
        {
            base.OnShown();
            // Loading runs here rather than in the constructor, so it starts only after the page
            // has been drawn.
            Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private async void Initialize()
        {
            this.ShowLoadingUI = true;

            _ViewModel = new MedicineRelativeListResponseViewModel();
            _Request = new MedicineRelativeListRequestViewModel();
            // Paging starts at 1.
            _Request.CurrentPage = 1;

            await this.GetData();
            this.SetData();

            this.ShowLoadingUI = false;
        }

        /// <summary>
        /// 取得資料
        /// </summary>
        /// <returns></returns>
        private async Task GetData()
        {
            var Response = await MedicineAlarmServices.RelativeList(_Request);

            // If the authorization check fails, the method returns before the status check, so
            // _ViewModel is left unchanged.
            if (!(await this.CheckAuthorization(Response, true)))
            {
                return;
            }

            // Any status other than OK closes this page instead of showing an error.
            if (Response.StatusCode != HttpStatusCode.OK)
            {
                await Navigation.PopAsync();
                return;
            }

            _ViewModel.CopyFromObject(Response.Data);
        }

        /// <summary>
        /// 清單呈現
        /// </summary>
        private void SetData()
        {
            // A null or empty first page leaves ItemsSource unset, so the list shows nothing.
            if (_ViewModel.List != null && _ViewModel.List.Count > 0)
            {
                StandardListView_Relative.ItemsSource = _ViewModel.List.ToCollection();
            }
        }

        /// <summary>
        /// 選取物件(ListView)
        /// </summary>
        private async void StandardListView_Relative_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            try
            {
                // The selected item is expected to be a relative row.
                var _Summary = (MedicineRelativeResponseViewModel)e.SelectedItem;

                var RelativeItem = new MedicineTakerViewModel();
                RelativeItem.TakerName = _Summary.Name;
                RelativeItem.TakerId = _Summary.RowId;
                RelativeItem.TakerType = MedicineTakerType.Relative;

                // Subscribers receive the new MedicineTakerViewModel as the sender, not this page,
                // so they must cast the sender to read the chosen relative.
                SelectRelative?.Invoke(RelativeItem, e);

                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// 下一頁資料
        /// </summary>
        private async void StandardListView_Relative_LoadMore(object sender, EventArgs e)
        {
            // Stops once the last page has loaded: with TotalPageCount 3, calls load pages 2 and
            // 3, and then every later call returns here.
            if (_ViewModel.TotalPageCount == _Request.CurrentPage)
                return;

            try
            {
                // The page number advances before the request is sent, so the next call asks for
                // the page after this one.
                _Request.CurrentPage++;

                await this.GetData();

                // Appends to the collection that SetData bound, so rows already on screen stay in
                // place.
                var StandardCollection = (System.Collections.ObjectModel.ObservableCollection<MedicineRelativeResponseViewModel>)StandardListView_Relative.ItemsSource;
                foreach (var _Summary in _ViewModel.List)
                {
                    StandardCollection.Add(_Summary);
                }
            }
            catch (Exception ErrorEvent)
            {
                Logs.LogOfExceptionAsync(ErrorEvent);
                await this.ShowErrorMessage(ErrorEvent);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// 選取物件(By Frame)
        /// </summary>
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                // Each row's frame has its relative row as its binding context, so tapping the
                // frame selects the same data as list selection.
                var _Summary = (sender as ContentView).BindingContext as MedicineRelativeResponseViewModel;

                var RelativeItem = new MedicineTakerViewModel();
                RelativeItem.TakerName = _Summary.Name;
                RelativeItem.TakerId = _Summary.RowId;
                RelativeItem.TakerType = MedicineTakerType.Relative;

                SelectRelative?.Invoke(RelativeItem, e);

                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }
    }
}
