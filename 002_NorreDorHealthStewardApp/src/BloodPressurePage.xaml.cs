/*
 * Lists blood pressure readings for the period in Request.MeasureTabType: a newest-first list, and
 * a chart with one line each for systolic, diastolic and pulse. LoadRecordsAsync reads either the
 * phone's store, filtered by the period's begin date, or the server list, sorted newest first.
 * Adding and editing open BloodPressureAddPage with OnSaved hooked to its Completed event, so a
 * save reloads; a delete reloads after the server answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Sqlite.Models;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 血壓紀錄: the readings of a period as a chart and a list, newest first. On the user's own page
    /// "+" adds a reading and a tap edits or deletes one; a user who keeps readings off the cloud sees
    /// the ones kept on the phone. MemberBloodPressurePage shows another member's readings.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BloodPressurePage : MeasureHistoryPage
    {
        /// <summary>
        /// Only an editable page can read the phone's store; with CanEdit false the server is used
        /// whatever the cloud setting is.
        /// </summary>
        private bool OnlyFromLocalDb => this.CanEdit && !MeasureDataServices.AllowSaveInCloud(AuthorizationItemType.BloodPressure);

        public BloodPressurePage()
        {
            InitializeComponent();
            this.Request.MeasureDataType = MeasureDataType.BloodPressure;
            this.ShowAddButton = true;
        }

        protected override async void DoAdd()
        {
            var Page = new BloodPressureAddPage();
            Page.Completed += OnSaved;
            await this.Navigation.PushAsync(Page);
        }

        protected override async Task LoadRecordsAsync()
        {
            List<MeasureBloodPressureResponseViewModel> Records;
            if (this.OnlyFromLocalDb)
            {
                DateTime From = MeasureDataServices.GetBeginDate(this.Request.MeasureTabType);
                // The response view model is bound directly here, with no conversion, and the
                // local order from GetLocalList is kept as is.
                Records = (await MeasureDataServices.GetLocalList<AppBloodPressureRecord, MeasureBloodPressureResponseViewModel>(m => m.MeasureDatetime))
                    .Where(m => m.MeasureDatetime >= From).ToList();
            }
            else
            {
                var Response = await MeasureDataServices.GetBloodPressureList(this.Request);
                if (!await this.CheckAuthorization(Response, true))
                    return;
                // A null Data becomes an empty list; a failed authorization check above returns
                // first and leaves the current list and chart in place.
                Records = (Response.Data ?? new List<MeasureBloodPressureResponseViewModel>()).OrderByDescending(m => m.MeasureDatetime).ToList();
            }

            this.ListView_Records.ItemsSource = Records;
            // All three series share the same ascending time axis, built from one reversed copy,
            // while the bound list keeps its newest-first order.
            var Oldest = Records.AsEnumerable().Reverse().ToList();
            this.Chart_Records.Model = ChartViewModel.CreateLineChart(new Dictionary<string, List<ChartViewModel>>
            {
                { "收縮壓", ChartViewModel.CreatePoints(Oldest, m => m.MeasureDatetime, m => m.SystolicBloodPressure) },
                { "舒張壓", ChartViewModel.CreatePoints(Oldest, m => m.MeasureDatetime, m => m.DiastolicBloodPressure) },
                { "脈搏", ChartViewModel.CreatePoints(Oldest, m => m.MeasureDatetime, m => m.Pulse) }
            });
        }

        private async void OnRecordTapped(object sender, ItemTappedEventArgs e)
        {
            // Phone-only readings and other members' readings ignore the tap.
            if (!this.CanEdit || this.OnlyFromLocalDb || !(e.Item is MeasureBloodPressureResponseViewModel Record))
                return;
            string Action = await this.DisplayActionSheet(Record.MeasureDatetime.ToString("yyyy/MM/dd HH:mm"), "取消", null, "修改", "刪除");
            if (Action == "修改")
            {
                var ViewModel = new MeasureBloodPressureViewModel();
                // The edit page gets a MeasureBloodPressureViewModel copy, so changes there don't
                // touch the row in the list. MeasureDatetime is set again after the copy, so it is
                // the record's own time.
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
                // A failed delete only shows a message; the reload below runs in both cases.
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
