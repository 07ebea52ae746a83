/*
 * Lists blood glucose readings for the period in Request.MeasureTabType as a newest-first list and
 * an oldest-first line chart. LoadRecordsAsync reads either the phone's store, filtered by the
 * period's begin date, or the server list, sorted newest first. Adding and editing both open
 * BloodGlucoseAddPage with OnSaved hooked to its Completed event, so a save reloads the page; a
 * delete reloads once the server answers.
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
    /// 血糖紀錄: the readings of a period as a chart and a list, newest first. On the user's own page
    /// "+" adds a reading and a tap edits or deletes one; a user who keeps readings off the cloud sees
    /// the ones kept on the phone. MemberBloodGlucosePage shows another member's readings.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BloodGlucosePage : MeasureHistoryPage
    {
        /// <summary>
        /// True only on an editable page whose user has not allowed cloud storage of glucose
        /// readings, so a page with CanEdit false reads from the server whatever that setting is.
        /// </summary>
        private bool OnlyFromLocalDb => this.CanEdit && !MeasureDataServices.AllowSaveInCloud(AuthorizationItemType.BloodGlucose);

        public BloodGlucosePage()
        {
            InitializeComponent();
            this.Request.MeasureDataType = MeasureDataType.BloodGlucose;
            this.ShowAddButton = true;
        }

        protected override async void DoAdd()
        {
            var Page = new BloodGlucoseAddPage();
            Page.Completed += OnSaved;
            await this.Navigation.PushAsync(Page);
        }

        protected override async Task LoadRecordsAsync()
        {
            List<MeasureBloodGlucoseViewModel> Records;
            if (this.OnlyFromLocalDb)
            {
                DateTime From = MeasureDataServices.GetBeginDate(this.Request.MeasureTabType);
                // The local readings are kept from the period's begin date on, in the order
                // GetLocalList returns them; they are not sorted again here.
                Records = (await MeasureDataServices.GetLocalList<AppBloodGlucoseRecord, MeasureBloodGlucoseResponseViewModel>(m => m.MeasureDatetime))
                    .Where(m => m.MeasureDatetime >= From).Select(ToViewModel).ToList();
            }
            else
            {
                var Response = await MeasureDataServices.GetBloodGlucoseList(this.Request);
                // If the authorization check fails, the method returns before touching the list or
                // the chart.
                if (!await this.CheckAuthorization(Response, true))
                    return;
                // A null Data becomes an empty list, so the page shows no rows and an empty chart.
                Records = (Response.Data ?? new List<MeasureBloodGlucoseResponseViewModel>()).OrderByDescending(m => m.MeasureDatetime).Select(ToViewModel).ToList();
            }

            this.ListView_Records.ItemsSource = Records;
            // The chart runs oldest first, so [10:00, 09:00, 08:00] becomes [08:00, 09:00, 10:00].
            // AsEnumerable makes this LINQ's Reverse, which yields a new sequence; List.Reverse
            // would flip the bound list in place.
            var Oldest = Records.AsEnumerable().Reverse().ToList();
            this.Chart_Records.Model = ChartViewModel.CreateLineChart(new Dictionary<string, List<ChartViewModel>>
            {
                { "血糖", ChartViewModel.CreatePoints(Oldest, m => m.MeasureDatetime, m => m.BloodGlucoseValue) }
            });
        }

        private async void OnRecordTapped(object sender, ItemTappedEventArgs e)
        {
            // Taps on phone-only readings and on other members' readings do nothing; only the
            // user's own server readings offer edit and delete.
            if (!this.CanEdit || this.OnlyFromLocalDb || !(e.Item is MeasureBloodGlucoseViewModel Record))
                return;
            string Action = await this.DisplayActionSheet(Record.MeasureDatetime.ToString("yyyy/MM/dd HH:mm"), "取消", null, "修改", "刪除");
            if (Action == "修改")
            {
                var ViewModel = ToViewModel(Record);
                var Page = new BloodGlucoseAddPage(Record.RowId);
                Page.BindingContext = ViewModel;
                Page.Completed += OnSaved;
                await this.Navigation.PushAsync(Page);
            }
            else if (Action == "刪除" && await this.ShowConfirm("確認要刪除?", "好", "不要"))
            {
                var Response = await MeasureDataServices.DeleteData(MeasureDataType.BloodGlucose, Record.RowId);
                if (!await this.CheckAuthorization(Response, true))
                    return;
                // A non-OK status only shows a message, and the list is reloaded either way.
                if (Response.StatusCode != System.Net.HttpStatusCode.OK)
                    await this.ShowMessage("刪除失敗");
                await this.LoadDataAsync();
            }
        }

        /// <summary>
        /// A reading as the list and the edit page show it (with its time slot's text).
        /// </summary>
        private static MeasureBloodGlucoseViewModel ToViewModel(MeasureBloodGlucoseResponseViewModel ByRecord)
        {
            var ViewModel = new MeasureBloodGlucoseViewModel();
            Commons.CopyFromObject(ByRecord, ViewModel);
            ViewModel.MeasureDatetime = ByRecord.MeasureDatetime;
            return ViewModel;
        }

        private async void OnSaved(object sender, EventArgs e)
        {
            await this.LoadDataAsync();
        }
    }
}
