/*
 * Tests check how ImplementorHelper finds the implementation of an interface, and how
 * DimensionMetrics converts between px, dp and sp using the display that helper supplies in the
 * test build.
 */
using System;
using DralaTix;
using Xunit;

namespace HealthSteward.Tests.Utilities
{
    public class PlatformTests
    {
        /// <summary>
        /// Left without any implementation so that looking it up fails.
        /// </summary>
        public interface INotImplemented
        {
        }

        [Fact]
        public void ImplementorHelperFindsTheImplementationClass()
        {
            IDisplay display = ImplementorHelper.Get<IDisplay>();

            // Get returns the same instance that Environments.Display holds. Create makes a new
            // instance each time.
            Assert.IsType<TestDisplay>(display);
            Assert.Same(display, Environments.Display);
            Assert.NotSame(display, ImplementorHelper.Create<IDisplay>());
        }

        [Fact]
        public void ImplementorHelperRefusesUnknownAndNonInterfaceTypes()
        {
            Assert.Throws<InvalidOperationException>(() => ImplementorHelper.Get<INotImplemented>());
            // Asking with a class instead of an interface is an argument error. An interface with
            // no implementation is an operation error.
            Assert.Throws<ArgumentException>(() => ImplementorHelper.Get<TestDisplay>());
        }

        [Fact]
        public void DimensionsConvertBetweenPxDpAndSp()
        {
            // These results show 2 px per dp and 2.5 px per sp on the test display.
            Assert.Equal(20, new DimensionMetrics(10, DimensionMetricsUnit.Dp).ToPx());
            Assert.Equal(10, new DimensionMetrics(20, DimensionMetricsUnit.Px).ToDp());
            Assert.Equal(25, new DimensionMetrics(10, DimensionMetricsUnit.Sp).ToPx());
        }

        [Fact]
        public void SmallModeShrinksOnANarrowScreenOnly()
        {
            // 20 sp on screens 288 and 432 dp wide, the standard being 360.
            Func<int, DimensionMetrics> Font = (WidthDp) => new DimensionMetrics(20, DimensionMetricsUnit.ScaleIndependentPixels, 2, 320, 2, 320, 320, WidthDp, 360);

            // Small mode scales by width over standard: 20 × 288 ÷ 360 = 16.
            Assert.Equal(16, Font(288).ToSp(ScaleIndependentPixelMode.Small));
            // Alone, Small mode never enlarges, so a screen wider than standard keeps 20.
            Assert.Equal(20, Font(432).ToSp(ScaleIndependentPixelMode.Small));
            // Adding Relative lets it grow too: 20 × 432 ÷ 360 = 24.
            Assert.Equal(24, Font(432).ToSp(ScaleIndependentPixelMode.Relative | ScaleIndependentPixelMode.Small));
        }

        [Fact]
        public void UnitWithoutConversionIsRefused()
        {
            // The constructor itself throws for a unit it cannot convert.
            Assert.Throws<InvalidOperationException>(() => new DimensionMetrics(1, DimensionMetricsUnit.Mm));
        }
    }
}
