using DralaTix;
using Xunit;

namespace HealthSteward.Tests.Utilities
{
    public class TextsTests
    {
        [Fact]
        public void DivideCutsAtEachSeparatorAndDividePreserveKeepsTheMarkedPart()
        {
            Assert.Equal(new[] { "", "a", "bc", "d" }, Texts.Divide(",a,bc;d", ",", ";"));
            Assert.Equal(new[] { "abc" }, Texts.Divide("abc", ","));
            Assert.Equal(new[] { "a", "(b,c)", "d" }, Texts.DividePreserve("a,(b,c),d", "(", ")", ","));
            Assert.Equal(new[] { "abc" }, Texts.DividePreserve("abc", "(", ")", ","));
        }
    }
}
