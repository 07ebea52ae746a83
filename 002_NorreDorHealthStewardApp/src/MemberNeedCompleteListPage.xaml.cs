/*
 * Shows a paged list of members whose records need completing, queried with a fixed filter
 * (IsNeedComplete true, ContractFlag "Y"). LoadData fetches the first page and replaces the list,
 * and it runs on every appearance and through DoReFreashData. MyListView_LoadMore appends the next
 * page to that same collection. _CurrentPage is shared by both paths. Tapping a row opens
 * MemberNeedCompleteDetailPage for that member's RowId.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp
{
    using NorreDor.HealthSteward.ViewModels;
    using NorreDor.HealthStewardApp.Services;
    using NorreDor.HealthStewardApp.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberNeedCompleteListPage : StandardPage
    {
        //當前頁面Index
        private int _CurrentPage;
        /// <summary>
        /// Set at the start of MyListView_LoadMore and cleared in its finally block, so another
        /// load-more event during a request returns at once.
        /// </summary>
        private bool _Loading;
        /// <summary>
        /// 查詢用的Model
        /// </summary>
        private MemberRequestViewModel _ByModel;

        /// <summary>
        /// 初始化
        /// </summary>
        public MemberNeedCompleteListPage()
        {
            InitializeComponent();
            // The same query model is reused for every request, so these filters stay fixed and
            // only PageIndex changes.
            this._ByModel = new MemberRequestViewModel();
            this._ByModel.IsNeedComplete = true;
            this._ByModel.ContractFlag = "Y";
            this._CurrentPage = 1;
            this._ByModel.PageIndex = this._CurrentPage;
        }

        /// <summary>
        /// 給外部呼叫進行更新的方法
        /// </summary>
        public async void DoReFreashData()
        {
            // Calls LoadData, which resets paging to page 1 and replaces the whole list.
            await this.LoadData();
        }

        /// <summary>
        /// 前端呼叫
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Reloading on every appearance means that returning from the detail page shows a
            // fresh first page.
            await this.LoadData();
        }

        /// <summary>
        /// 取得資料
        /// </summary>
        private async Task LoadData()
        {
            this.ShowLoadingUI = true;
            // Resetting to 1 lets a later MyListView_LoadMore continue from page 2.
            this._CurrentPage = 1;
            this._ByModel.PageIndex = this._CurrentPage;
            try
            {
                var Response = await MemberServices.GetMemberNeedCompleteData(this._ByModel);
                // On a failed check the list is left as it was, and the finally block still hides
                // the loading UI.
                if (!await this.CheckAuthorization(Response, true))
                {
                    return;
                }

                // MyListView_LoadMore casts ItemsSource back to
                // ObservableCollection<MemberViewModel> to append rows, so ItemsSource must keep
                // this type.
                var Data = new ObservableCollection<MemberViewModel>();
                var OtherData = Response.Data;
                if (OtherData != null)
                {
                    foreach (var item in OtherData)
                    {
                        Data.Add(item);
                    }
                }

                MyListView.ItemsSource = Data;

            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex, false);
                await base.ShowErrorMessage(ex);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }

        //會員待補清單-ListView-單獨欄位對應
        private async void Handle_ItemTapped(object Sender, ItemTappedEventArgs e)
        {
            var Item = e.Item as MemberViewModel;
            await this.Navigation.PushAsync(new MemberNeedCompleteDetailPage(Item.RowId));
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            var Item = (sender as ContentView).BindingContext as MemberViewModel;
            await this.Navigation.PushAsync(new MemberNeedCompleteDetailPage(Item.RowId));
        }

        
        private async void MyListView_LoadMore(object sender, EventArgs e)
        {
            if (this._Loading)
                return;
            this._Loading = true;

            List<MemberViewModel> OtherData;
            // The page number is raised before the request. From page 1 it becomes 2, and if the
            // request fails it drops back to 1, so the next load-more asks for page 2 again.
            this._CurrentPage += 1;
            var CollectionSource = MyListView.ItemsSource as ObservableCollection<MemberViewModel>;
            
            await this.SetLoadingVisibleAsync(true);
            try
            {
                this._ByModel.PageIndex = this._CurrentPage;
                var Response = await MemberServices.GetMemberNeedCompleteData(this._ByModel);
                // Besides passing the authorization check, the response must carry HTTP 200 before
                // its rows are appended.
                if (!await this.CheckAuthorization(Response, true) || Response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    this._CurrentPage -= 1;
                    return;
                }

                OtherData = Response.Data;
                if (OtherData != null)
                {
                    // The rows are added in a task started on the current synchronization context,
                    // so the bound collection changes on the UI context.
                    var Task = new Task(() => 
                    {
                        foreach (var item in OtherData)
                        {
                            CollectionSource.Add(item);
                        }
                    });
                    Task.Start(TaskScheduler.FromCurrentSynchronizationContext());
                }
            }
            catch(Exception ex)
            {
                // Undoes the increment so the failed page can be requested again.
                this._CurrentPage -= 1;
                HealthSteward.Logs.LogOfExceptionAsync(ex, false);
                await base.ShowErrorMessage(ex);
            }
            finally
            {
                await this.SetLoadingVisibleAsync(false);
                this._Loading = false;
            }
        }
    }
}
