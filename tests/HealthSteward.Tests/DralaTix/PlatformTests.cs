using System;
using DralaTix;
using Xunit;

namespace HealthSteward.Tests.Utilities
{
    public class PlatformTests
    {
        public interface INotImplemented
        {
        }

        [Fact]
        public void ImplementorHelperFindsTheImplementationClass()
        {
            IDisplay display = ImplementorHelper.Get<IDisplay>();

            Assert.IsType<TestDisplay>(display);
            Assert.Same(display, Environments.Display);
            Assert.NotSame(display, ImplementorHelper.Create<IDisplay>());
        }

        [Fact]
        public void ImplementorHelperRefusesUnknownAndNonInterfaceTypes()
        {
            Assert.Throws<InvalidOperationException>(() => ImplementorHelper.Get<INotImplemented>());
            Assert.Throws<ArgumentException>(() => ImplementorHelper.Get<TestDisplay>());
        }

        [Fact]
        public void DimensionsConvertBetweenPxDpAndSp()
        {
            Assert.Equal(20, new DimensionMetrics(10, DimensionMetricsUnit.Dp).ToPx());
            Assert.Equal(10, new DimensionMetrics(20, DimensionMetricsUnit.Px).ToDp());
            Assert.Equal(25, new DimensionMetrics(10, DimensionMetricsUnit.Sp).ToPx());
        }

        [Fact]
        public void UnitWithoutConversionIsRefused()
        {
            Assert.Throws<InvalidOperationException>(() => new DimensionMetrics(1, DimensionMetricsUnit.Mm));
        }
    }
}
