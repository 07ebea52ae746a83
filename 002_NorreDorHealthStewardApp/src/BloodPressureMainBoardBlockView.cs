using System;
using System.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Sqlite.Models;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 儀表板-血壓: the latest reading (the board's MeasureBloodPressure; the newest one kept on the
    /// phone when the user keeps readings off the cloud), a meter button, and a tap to the history.
    /// </summary>
    public class BloodPressureMainBoardBlockView : MeasureDataBlockView
    {
        public override bool OnlyFromLocalDb => !MeasureDataServices.AllowSaveInCloud(AuthorizationItemType.BloodPressure);

        public BloodPressureMainBoardBlockView()
        {
            this.NoDataText = "尚無血壓資料";
        }

        protected override async void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (!(this.BindingContext is Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage> Source))
                return;
            var Latest = Source.Item1.MeasureBloodPressure;
            if (this.OnlyFromLocalDb)
                Latest = (await MeasureDataServices.GetLocalList<AppBloodPressureRecord, MeasureBloodPressureResponseViewModel>(m => m.MeasureDatetime)).FirstOrDefault();
            this.ShowNoData = Latest == null;
            if (Latest != null)
                this.Value = $"{Latest.SystolicBloodPressure}/{Latest.DiastolicBloodPressure}";
        }

        protected override async void OnTapped()
        {
            await this.HomePage.Navigation.PushAsync(new BloodPressurePage());
        }
    }
}
