using System;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The dashboard's weather block (type WeatherMainBoardBlockView): the air-quality index of
    /// the dashboard data's property its block names (WeatherAqi), its status and face. Tapping it
    /// opens the weather and air page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WeatherMainBoardBlockView : MainBoardBlockView
    {
        public WeatherMainBoardBlockView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cell's BindingContext: the dashboard data, this block and the home page.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var Source = BindingContext as Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage>;
            if (Source == null || string.IsNullOrEmpty(Source.Item2.BindingProperty))
                return;
            var Air = Source.Item1.GetType().GetProperty(Source.Item2.BindingProperty)?.GetValue(Source.Item1) as AirQuantityResponseViewModel;
            if (Air == null)
            {
                Label_Status.Text = "無空氣品質資料";
                return;
            }
            Label_Value.Text = "AQI " + Convert.ToInt32(Air.Value);
            Label_Status.Text = Air.Status;
            SvgImage_Face.Source = WeatherAirServices.GetAqiImage(Air.Value);
        }

        protected override async void OnTapped()
        {
            await HomePage.Navigation.PushAsync(new WeatherAirPage());
        }
    }
}
