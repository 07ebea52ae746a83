using System;
using System.Linq;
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

        protected override async void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (!(this.BindingContext is Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage> Source))
                return;
            var Latest = new MeasureBmiViewModel();
            Commons.CopyFromObject(Source.Item1.MeasureBmi, Latest);
            if (this.OnlyFromLocalDb)
                Latest = (await MeasureDataServices.GetLocalList<AppBmiRecord, MeasureBmiViewModel>(m => m.MeasureDatetime)).FirstOrDefault() ?? new MeasureBmiViewModel();
            this.ShowNoData = Latest.BmiValue == null;
            if (Latest.BmiValue != null)
                this.Value = Latest.BmiValue.Value.ToString("0.0");
        }

        protected override async void OnTapped()
        {
            await this.HomePage.Navigation.PushAsync(new BmiAddPage());
        }
    }
}
