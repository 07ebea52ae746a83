// The phone's display for 003's DimensionMetrics, found by ImplementorHelper (this assembly is an
// implementation assembly): the screen of Xamarin.Essentials' DeviceDisplay stand-in, 1080 x 1920
// pixels at density 3 (360 x 640 dp, the standard size), fonts not enlarged.
using DralaTix;
using Xamarin.Essentials;

[assembly: ImplementationAssembly]

namespace HealthSteward.Platform
{
    [Implementation(typeof(IDisplay))]
    public class Display : IDisplay
    {
        static DisplayInfo Screen => DeviceDisplay.MainDisplayInfo;

        public int Precision => 2;
        public int Ppi => 160;
        public int WidthPixels => (int)Screen.Width;
        public int HeightPixels => (int)Screen.Height;
        public double Density => Screen.Density;
        public int DensityDpi => (int)(Screen.Density * 160);
        public double ScaledDensity => Screen.Density;
        public double HorizontalDpi => DensityDpi;
        public double VerticalDpi => DensityDpi;
        public bool Landscape => Screen.Width > Screen.Height;
        public int WidthDp => (int)(Screen.Width / Screen.Density);
        public int HeightDp => (int)(Screen.Height / Screen.Density);
        public int StatusBarHeightPixel => (int)(24 * Screen.Density);
        public int StandardWidthDp => 360;
        public int StandardHeightDp => 640;
        public int StatusBarHeightDp => 24;
        public double RealDensity => Screen.Density;
        public DisplayAspectRatio AspectRatio => DisplayAspectRatio.Ratio16x9;
        public double WidthAspectRatio => 9;
        public double HeightAspectRatio => 16;
        public double WidthDpScale => WidthDp / (double)StandardWidthDp;
        public double HeightDpScale => HeightDp / (double)StandardHeightDp;
    }
}
