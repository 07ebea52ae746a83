/*
 * Exposes the OxyPlot PlotView declared in this block's XAML as the Plot property, so callers can
 * reach the chart without knowing the element's name.
 */
namespace NorreDor.HealthStewardApp
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class HealthDataBlockView : NorreDor.HealthStewardApp.DataBlockView
    {
        public OxyPlot.Xamarin.Forms.PlotView Plot
        {
            get
            {
                return this.PlotView;
            }
        }
        
        public HealthDataBlockView()
        {
            this.InitializeComponent();
        }
    }
}
