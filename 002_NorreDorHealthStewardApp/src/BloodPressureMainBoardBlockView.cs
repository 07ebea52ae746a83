using System.Linq;
using System.Threading.Tasks;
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

        protected override async Task<string> GetValueAsync(MainBoardResponseViewModel ByBoard)
        {
            var Latest = this.OnlyFromLocalDb
                ? (await MeasureDataServices.GetLocalList<AppBloodPressureRecord, MeasureBloodPressureResponseViewModel>(m => m.MeasureDatetime)).FirstOrDefault()
                : ByBoard.MeasureBloodPressure;
            return Latest == null ? null : $"{Latest.SystolicBloodPressure}/{Latest.DiastolicBloodPressure}";
        }

        protected override async void OnTapped()
        {
            await this.HomePage.Navigation.PushAsync(new BloodPressurePage());
        }
    }
}
