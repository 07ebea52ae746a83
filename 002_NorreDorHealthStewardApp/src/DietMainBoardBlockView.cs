/*
 * Dashboard tile that fetches today's diet summary each time it gets the dashboard's binding
 * context, shows it as current over goal, and opens DietPage when tapped.
 */
using System;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Essentials;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 儀表板-飲食: today's calories against the goal (api/Diet/Instant), and a tap to the diet record.
    /// </summary>
    public class DietMainBoardBlockView : DataBlockView
    {
        public DietMainBoardBlockView()
        {
            this.NoDataText = "尚無飲食資料";
        }

        protected override async void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Any other binding context, null included, leaves the tile as it is and makes no
            // request.
            if (!(this.BindingContext is Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage>))
                return;
            try
            {
                var Response = await DietServices.GetInstantData(new DietInstantRequestViewModel { QueryDate = DateTime.Today, DeviceId = DeviceInfo.DeviceIdentifier });
                this.ShowNoData = Response.Data == null;
                // Both numbers are shown without decimals, e.g. 1850/2000.
                if (Response.Data != null)
                    this.Value = $"{Response.Data.Current:0}/{Response.Data.Goal:0}";
            }
            catch (Exception ex)
            {
                // A failed request also ends in the no-data text, since this async void handler
                // has no caller to throw to.
                Logs.LogOfExceptionAsync(ex, false);
                this.ShowNoData = true;
            }
        }

        protected override async void OnTapped()
        {
            await this.HomePage.Navigation.PushAsync(new DietPage());
        }
    }
}
