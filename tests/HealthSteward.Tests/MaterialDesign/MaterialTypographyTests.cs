/*
 * Init sets shared static scaling that every MaterialTypography style reads. For example, 1.25
 * turns Title into 25, from 20 × 1.25, and Display1 into 42.5, from 34 × 1.25.
 */
using DralaTix.MaterialDesign;
using DralaTix.MaterialDesign.Typography;
using Xunit;

namespace HealthSteward.Tests.MaterialDesign
{
    public class MaterialTypographyTests
    {
        [Fact]
        public void InitScalesTheTypeSizesTheAppReads()
        {
            // As App() does at start, before any style is read.
            MaterialTypographys.Init(1.25);

            Assert.Equal(42.5, MaterialTypography.Display1.Size);
            Assert.Equal(25, MaterialTypography.Title.Size);
            Assert.Equal(20, MaterialTypography.Subhead.Size);
            Assert.Equal(17.5, MaterialTypography.Body2.Size);
            Assert.Equal(15, MaterialTypography.Caption.Size);
            // At this scale, Caption's RelativeSize matches its Size.
            Assert.Equal(15, MaterialTypography.Caption.RelativeSize);
        }
    }
}
