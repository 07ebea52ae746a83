/*
 * Shows a paged list of visit records. Each time the page appears it reloads page 1, scrolling
 * appends later pages, and the filter button applies the chosen statuses and reloads. Tapping a
 * record opens one of two detail pages. _VisitRequestViewModel is the single request object shared
 * by every load, so its member filter, statuses and page index carry over between calls.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitDataBoardListPage : StandardPage
    {
        /// <summary>
        /// Without a member row id, the request is built with no member filter set here.
        /// </summary>
        public VisitDataBoardListPage()
        {
            InitializeComponent();
            _VisitRequestViewModel = new VisitRequestViewModel();
            Initialize();
        }

        /// <summary>
        /// 先進入會員檔，依靠成員Rowid查詢訪視記錄
        /// </summary>
        /// <param name="MemberRowId">成員Rowid</param>
        public VisitDataBoardListPage(string MemberRowId)
        {
            InitializeComponent();
            _VisitRequestViewModel = new VisitRequestViewModel();
            _VisitRequestViewModel.MemberRowId = MemberRowId;
            Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            // Later loads rely on the page counter and the request's PageIndex starting in step at
            // 1.
            _CurrentPage = 1;
            _VisitRequestViewModel.PageIndex = _CurrentPage;
        }

        private int _CurrentPage;
        /// <summary>
        /// Set while an append request is running, so scroll events that arrive meanwhile are
        /// ignored.
        /// </summary>
        private bool _Loading;
        /// <summary>
        /// The collection bound to the list; load-more appends to it so the list grows in place.
        /// </summary>
        private ObservableCollection<VisitListViewModel> _SearchData;
        private VisitRequestViewModel _VisitRequestViewModel;
        /// <summary>
        /// Runs on every appearance, including a return from a detail page, so the list is reset to
        /// page 1 each time.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await LoadData();
        }

        private async Task LoadData()
        {
            ShowLoadingUI = true;
            try
            {
                _CurrentPage = 1;
                _VisitRequestViewModel.PageIndex = _CurrentPage;
                // A fresh collection drops the rows of earlier pages and of earlier filters.
                _SearchData = new ObservableCollection<VisitListViewModel>();
                DataResponse<List<VisitListViewModel>> Response = await VisitServices.GetVisitDataList(_VisitRequestViewModel);
                // An early return still reaches the finally block, so the loading indicator is
                // always hidden.
                if (!await CheckAuthorization(Response, true)) return;

                if (Response.Data != null)
                {
                    foreach (VisitListViewModel dress in Response.Data) _SearchData.Add(dress);

                    listView_Member.ItemsSource = _SearchData;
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

        private async void OnListLoadMore(object sender, ItemVisibilityEventArgs e)
        {
            if (_Loading) return;

            _Loading = true;
            // The page number moves forward before the request is sent and back if it fails, so
            // each scroll-triggered call asks for the page after the last one loaded.
            _CurrentPage++;
            ShowLoadingUI = true;
            try
            {
                _VisitRequestViewModel.PageIndex = _CurrentPage;
                DataResponse<List<VisitListViewModel>> Response = await VisitServices.GetVisitDataList(_VisitRequestViewModel);
                // Besides failed authorization, any status other than OK also undoes the page
                // advance, so the same page is requested again on the next scroll.
                if (!await CheckAuthorization(Response, true) || Response.StatusCode != System.Net.HttpStatusCode.OK) { _CurrentPage--; return; }

                if (Response.Data != null)
                {
                    foreach (VisitListViewModel datahaving in Response.Data) _SearchData.Add(datahaving);
                }
            }
            catch (Exception ex)
            {
                // Undoing the increment here covers exceptions thrown by the service call.
                _CurrentPage--;
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
                _Loading = false;
            }
        }

        private async void StandardButton_Clicked(object sender, EventArgs e)
        {
            // A status is only overwritten when one is selected, so a filter set earlier stays in
            // force if its picker is left empty.
            if (VisitStatus.SelectedValue != null) _VisitRequestViewModel.VisitStatus = (VisitScheduleStatus)VisitStatus.SelectedValue;
            if (ResultStatus.SelectedValue != null) _VisitRequestViewModel.ResultStatus = (VisitScheduleStatus)ResultStatus.SelectedValue;
            await LoadData();
            // The filter view closes only after the reload has finished.
            ShowFilterView = false;
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            VisitListViewModel Item = (sender as ContentView).BindingContext as VisitListViewModel;
            // Records from the 訪視後記錄 input source open VisitAfterDetailPage on the current stack.
            // All other records open VisitDetailPage, wrapped in an ExtendNavigationPage and shown
            // modally.
            if (Item.InputSource != null && Item.InputSource == VisitInputSource.訪視後記錄)
            {
                await Navigation.PushAsync(new VisitAfterDetailPage(Item.RowId,Item.MemberRowId));
                return;
            }
            ExtendNavigationPage VisitPage = new ExtendNavigationPage(new VisitDetailPage(Item.RowId, Item.MemberRowId, "Org"));
            await Navigation.PushModalAsync(VisitPage);
        }
    }
}
