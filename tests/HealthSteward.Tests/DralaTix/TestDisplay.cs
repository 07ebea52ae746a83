using DralaTix;

// The test assembly is an implementation assembly, as the platform head would be: ImplementorHelper
// finds TestDisplay in it and Environments.Display hands it out.
[assembly: ImplementationAssembly]

namespace HealthSteward.Tests.Utilities
{
    /// <summary>
    /// Stand-in of the phone's display: density 2 (320 dpi), fonts scaled 2.5, 432 dp wide: 1.2 times the
    /// standard 360, so the Relative modes show.
    /// </summary>
    [Implementation(typeof(IDisplay))]
    public class TestDisplay : IDisplay
    {
        public int Precision => 2;
        public int Ppi => 160;
        public int WidthPixels => 864;
        public int HeightPixels => 1280;
        public double Density => 2;
        public int DensityDpi => 320;
        public double ScaledDensity => 2.5;
        public double HorizontalDpi => 320;
        public double VerticalDpi => 320;
        public bool Landscape => false;
        public int WidthDp => 432;
        public int HeightDp => 640;
        public int StatusBarHeightPixel => 48;
        public int StandardWidthDp => 360;
        public int StandardHeightDp => 640;
        public int StatusBarHeightDp => 24;
        public double RealDensity => 2;
        public DisplayAspectRatio AspectRatio => default(DisplayAspectRatio);
        public double WidthAspectRatio => 9;
        public double HeightAspectRatio => 16;
        public double WidthDpScale => 1;
        public double HeightDpScale => 1;
    }
}
