using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Sqlite.Models;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 儀表板-血糖: the latest reading (the board's MeasureBloodSugar; the newest one kept on the phone
    /// when the user keeps readings off the cloud), a meter button, and a tap to the history.
    /// </summary>
    public class BloodGlucoseMainBoardBlockView : MeasureDataBlockView
    {
        public override bool OnlyFromLocalDb => !MeasureDataServices.AllowSaveInCloud(AuthorizationItemType.BloodGlucose);

        public BloodGlucoseMainBoardBlockView()
        {
            this.NoDataText = "尚無血糖資料";
        }

        protected override async Task<string> GetValueAsync(MainBoardResponseViewModel ByBoard)
        {
            var Latest = this.OnlyFromLocalDb
                ? (await MeasureDataServices.GetLocalList<AppBloodGlucoseRecord, MeasureBloodGlucoseResponseViewModel>(m => m.MeasureDatetime)).FirstOrDefault()
                : ByBoard.MeasureBloodSugar;
            return Latest?.BloodGlucoseValue;
        }

        protected override async void OnTapped()
        {
            await this.HomePage.Navigation.PushAsync(new BloodGlucosePage());
        }
    }
}
