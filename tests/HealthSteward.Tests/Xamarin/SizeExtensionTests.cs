/*
 * Checks the XAML size extensions against the test display. Relative multiplies by 1.2, the ratio
 * of 432 dp to 360 dp. For fonts, NoScale divides out the 1.25 font scale, so "20 NoScale" gives
 * 20 / 1.25 = 16, and adding Relative gives 19.2. Extra spaces between words are tolerated.
 */
using DralaTix.XamarinApp.Xaml;
using Xamarin.Forms;
using Xunit;

namespace HealthSteward.Tests.XamarinMarkup
{
    public class SizeExtensionTests
    {
        // The test display is 1.2 times the standard width and scales fonts 1.25 (TestDisplay).
        [Fact]
        public void SizesFollowRelativeAndNoScale()
        {
            Assert.Equal(20, new FontSizeExtension { Source = "20" }.ProvideValue(null));
            Assert.Equal(24, new FontSizeExtension { Source = "20 Relative" }.ProvideValue(null));
            Assert.Equal(16, new FontSizeExtension { Source = "20 NoScale" }.ProvideValue(null));
            Assert.Equal(19.2, new FontSizeExtension { Source = "20  NoScale Relative" }.ProvideValue(null));

            // NoScale has no effect on a plain double size: 20 × 1.2 stays 24.
            Assert.Equal(24, new DoubleSizeExtension { Source = "20 Relative NoScale" }.ProvideValue(null));
            Assert.Equal(54, new Int32SizeExtension { Source = "45 Relative" }.ProvideValue(null));
            // Relative grid lengths scale the same way: 50 × 1.2 = 60.
            Assert.Equal(new GridLength(60), new GridRowDefinitionHeightExtension { Source = "50 Relative" }.ProvideValue(null));
            Assert.Equal(new GridLength(50), new GridColumnDefinitionWidthExtension { Source = "50" }.ProvideValue(null));
        }
    }
}
