/*
 * Shows a member's sleep for the date chosen in DateNavigationView_Date, which cannot go past
 * today. LoadDataAsync runs on each showing and on each date change. It reuses one request object
 * whose member id is fixed in the constructor and whose date and device id are filled before each
 * call. The answer becomes the BindingContext and sets the clock's span; with no record, the span
 * starts and ends at the queried date's midnight.
 */
using System;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 會員睡眠紀錄: the member's sleep of the night ending on the date shown (today at first; the
    /// arrows move a day), on a clock and as its times and rating.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberSleepPage : StandardPage
    {
        /// <summary>
        /// Shared by every load; only QueryDate and DeviceId change between calls.
        /// </summary>
        private readonly SleepInstantRequestViewModel _Request = new SleepInstantRequestViewModel();

        public MemberSleepPage(MemberRequestViewModel ByViewModel)
        {
            InitializeComponent();
            this._Request.RowId = ByViewModel.RowId;
            this.DateNavigationView_Date.MaximumDate = DateTime.Today;
            // An empty view model gives the bindings a source before the first load finishes.
            this.BindingContext = new SleepInstantViewModel();
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await this.LoadDataAsync();
        }

        private async void OnDateChanged(object sender, EventArgs e)
        {
            await this.LoadDataAsync();
        }

        private async Task LoadDataAsync()
        {
            await this.SetLoadingVisibleAsync(true);
            try
            {
                this._Request.QueryDate = this.DateNavigationView_Date.CurrentDate.Date;
                this._Request.DeviceId = DeviceInfo.DeviceIdentifier;
                var Response = await MeasureDataServices.GetSleepInstantData(this._Request);
                if (!await this.CheckAuthorization(Response, true))
                    return;
                // Missing data still replaces the earlier day's display with an empty one, so the
                // previous night does not linger on screen.
                var Sleep = Response.Data ?? new SleepInstantViewModel();
                this.BindingContext = Sleep;
                this.ClockProgressBarView_Sleep.StartDateTime = Sleep.HasRecord ? Sleep.BeginDateTime : this._Request.QueryDate;
                this.ClockProgressBarView_Sleep.EndDateTime = Sleep.HasRecord ? Sleep.EndDateTime : this._Request.QueryDate;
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
    }
}
