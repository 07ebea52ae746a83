using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Sqlite.Models;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 血壓紀錄: the readings of a period (a week, a month, three months, all) as a chart and a list,
    /// newest first. On the user's own page "+" adds a reading and a tap edits or deletes one; a user
    /// who keeps readings off the cloud sees the ones kept on the phone. MemberBloodPressurePage
    /// shows another member's readings.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BloodPressurePage : StandardPage
    {
        /// <summary>
        /// 查詢條件: RowId and RowIdSourceType name the member (empty for the user).
        /// </summary>
        protected MeasureDataRequestViewModel Request { get; } = new MeasureDataRequestViewModel
        {
            MeasureDataType = MeasureDataType.BloodPressure,
            MeasureTabType = MeasureTabType.Week,
            SearchType = MeasureDataSearchType.All
        };

        /// <summary>
        /// Whether readings may be added, edited and deleted here (the user's own page).
        /// </summary>
        protected bool CanEdit { get; set; } = true;

        private bool OnlyFromLocalDb => this.CanEdit && !MeasureDataServices.AllowSaveInCloud(AuthorizationItemType.BloodPressure);

        public BloodPressurePage()
        {
            InitializeComponent();
            this.ShowAddButton = true;
            this.SelectTab(this.Tab_Week);
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await this.LoadDataAsync();
        }

        protected override async void DoAdd()
        {
            var Page = new BloodPressureAddPage();
            Page.Completed += OnSaved;
            await this.Navigation.PushAsync(Page);
        }

        private async void OnTabSelected(object sender, EventArgs e)
        {
            this.SelectTab(sender);
            await this.LoadDataAsync();
        }

        private void SelectTab(object ByTab)
        {
            var Tabs = new Dictionary<BorderBottomView, MeasureTabType>
            {
                { this.Tab_Week, MeasureTabType.Week }, { this.Tab_Month, MeasureTabType.Month },
                { this.Tab_ThreeMonths, MeasureTabType.ThreeMonths }, { this.Tab_All, MeasureTabType.All }
            };
            foreach (var Tab in Tabs)
            {
                Tab.Key.Active = Tab.Key == ByTab;
                if (Tab.Key == ByTab)
                    this.Request.MeasureTabType = Tab.Value;
            }
        }

        private async Task LoadDataAsync()
        {
            await this.SetLoadingVisibleAsync(true);
            try
            {
                List<MeasureBloodPressureResponseViewModel> Records;
                if (this.OnlyFromLocalDb)
                {
                    DateTime From = MeasureDataServices.GetBeginDate(this.Request.MeasureTabType);
                    Records = (await MeasureDataServices.GetLocalList<AppBloodPressureRecord, MeasureBloodPressureResponseViewModel>(m => m.MeasureDatetime))
                        .Where(m => m.MeasureDatetime >= From).ToList();
                }
                else
                {
                    var Response = await MeasureDataServices.GetBloodPressureList(this.Request);
                    if (!await this.CheckAuthorization(Response, true))
                        return;
                    Records = (Response.Data ?? new List<MeasureBloodPressureResponseViewModel>()).OrderByDescending(m => m.MeasureDatetime).ToList();
                }

                this.ListView_Records.ItemsSource = Records;
                var Oldest = Records.AsEnumerable().Reverse().ToList();
                this.Chart_Records.Model = ChartViewModel.CreateLineChart(new Dictionary<string, List<ChartViewModel>>
                {
                    { "收縮壓", ChartViewModel.CreatePoints(Oldest, m => m.MeasureDatetime, m => m.SystolicBloodPressure) },
                    { "舒張壓", ChartViewModel.CreatePoints(Oldest, m => m.MeasureDatetime, m => m.DiastolicBloodPressure) },
                    { "脈搏", ChartViewModel.CreatePoints(Oldest, m => m.MeasureDatetime, m => m.Pulse) }
                });
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                await this.SetLoadingVisibleAsync(false);
            }
        }

        private async void OnRecordTapped(object sender, ItemTappedEventArgs e)
        {
            if (!this.CanEdit || this.OnlyFromLocalDb || !(e.Item is MeasureBloodPressureResponseViewModel Record))
                return;
            string Action = await this.DisplayActionSheet(Record.MeasureDatetime.ToString("yyyy/MM/dd HH:mm"), "取消", null, "修改", "刪除");
            if (Action == "修改")
            {
                var ViewModel = new MeasureBloodPressureViewModel();
                Commons.CopyFromObject(Record, ViewModel);
                ViewModel.MeasureDatetime = Record.MeasureDatetime;
                var Page = new BloodPressureAddPage(Record.RowId);
                Page.BindingContext = ViewModel;
                Page.Completed += OnSaved;
                await this.Navigation.PushAsync(Page);
            }
            else if (Action == "刪除" && await this.ShowConfirm("確認要刪除?", "好", "不要"))
            {
                var Response = await MeasureDataServices.DeleteData(MeasureDataType.BloodPressure, Record.RowId);
                if (!await this.CheckAuthorization(Response, true))
                    return;
                if (Response.StatusCode != System.Net.HttpStatusCode.OK)
                    await this.ShowMessage("刪除失敗");
                await this.LoadDataAsync();
            }
        }

        private async void OnSaved(object sender, EventArgs e)
        {
            await this.LoadDataAsync();
        }
    }
}
