using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Sqlite.Models;
using NorreDor.HealthStewardApp.ViewModels;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 儀表板-BMI: the BMI of the latest height and weight (the board's MeasureBmi; the newest kept on
    /// the phone when the user keeps readings off the cloud), a meter button, and a tap to add one.
    /// </summary>
    public class BmiMainBoardBlockView : MeasureDataBlockView
    {
        public override bool OnlyFromLocalDb => !MeasureDataServices.AllowSaveInCloud(AuthorizationItemType.BMI);

        public BmiMainBoardBlockView()
        {
            this.NoDataText = "尚無 BMI 資料";
        }

        protected override async Task<string> GetValueAsync(MainBoardResponseViewModel ByBoard)
        {
            var Latest = new MeasureBmiViewModel();
            Commons.CopyFromObject(ByBoard.MeasureBmi, Latest);
            if (this.OnlyFromLocalDb)
                Latest = (await MeasureDataServices.GetLocalList<AppBmiRecord, MeasureBmiViewModel>(m => m.MeasureDatetime)).FirstOrDefault() ?? new MeasureBmiViewModel();
            return Latest.BmiValue?.ToString("0.0");
        }

        protected override async void OnTapped()
        {
            await this.HomePage.Navigation.PushAsync(new BmiAddPage());
        }
    }
}
