/*
 * Test page for development that lists stored step counter records and shows two stored preference
 * values. Tapping the query button clears the bound list, reads every record through
 * StepSqliteConnector and adds one row per record, newest first. The page clears and refills the
 * same collection that the CollectionView is bound to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System.Collections.ObjectModel;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 開發時期測試用的頁面
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BraritorPage : StandardButtonPage
    {
        /// <summary>
        /// Each tuple holds the formatted write time, the total steps and the uploaded flag of one
        /// record.
        /// </summary>
        private ObservableCollection<Tuple<string, double, bool>> _ItemsSource = null;

        /// <summary>
        /// 建構子
        /// </summary>
        public BraritorPage()
        {
            InitializeComponent();

            // The collection is bound once here, so later additions and removals reach the view
            // through change notifications.
            _ItemsSource = new ObservableCollection<Tuple<string, double, bool>>();
            CollectionView.ItemsSource = _ItemsSource;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The start date defaults to ten days before today. For example, if today is the 20th,
            // the start date is the 10th.
            DatePicker_StartDate.Date = DateTime.Now.Date.AddDays(-10);
            DatePicker_EndDate.Date = DateTime.Now.Date;
        }

        private async Task LoadData()
        {
            if (_ItemsSource.Count > 0)
            {
                // Items are removed from a ToList snapshot, because removing items while
                // enumerating the live collection would throw.
                foreach (var item in _ItemsSource.ToList())
                { _ItemsSource.Remove(item); }
            }

            var Sql = new StepSqliteConnector();
            DateTime StartDate = this.DatePicker_StartDate.Date;
            DateTime EndDate = this.DatePicker_EndDate.Date;
            List<ComStepCounterMaster> data = await Sql.QueryAsync(null);
            // When no records are found, the connection is closed before the message is shown, and
            // the list stays empty.
            if (data.Count == 0)
            {
                await Sql.CloseAsync();
                await ShowMessage("Data Not Found");
                return;
            }

            foreach (ComStepCounterMaster item in data.OrderByDescending(x => x.WriteDateTime))
            {
                Tuple<string, double, bool> aData = new Tuple<string, double, bool>(DralaTix.DateTimes.Format(item.WriteDateTime), item.TotalSteps, item.Uploaded);
                _ItemsSource.Add(aData);
            }
            await Sql.CloseAsync();
        }

        private void OnQueryButtonClicked(object sender, EventArgs e)
        {
            LoadData();
        }

        protected override async Task DoWork()
        {
            await Navigation.PopModalAsync();
        }

        private async void OnQueryPreferencesClicked(object sender, EventArgs e)
        {
            // "NULL" is returned when the key was never stored.
            string Value01 = Preferences.Get("BootReceiverOpen", "NULL");
            string Value02 = Preferences.Get("StepService3", "NULL");
            StringBuilder Builder = new StringBuilder();
            Builder.AppendLine($"BootReceiverOpen : {Value01}");
            Builder.AppendLine($"StepService3 : {Value02}");
            await ShowMessage(Builder.ToString());
        }
    }
}
