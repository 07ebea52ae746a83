/*
 * Checks IdNoMask, which keeps the first and last three characters of a ten-character ID and stars
 * the middle four, while a short ID comes back whole.
 */
using NorreDor.HealthSteward.ViewModels;
using Xunit;

namespace HealthSteward.Tests.Models
{
    public class AppVocabularyTests
    {
        [Fact]
        public void IdNoMaskKeepsOnlyBothEnds()
        {
            Assert.Equal("A12****789", new MemberReponseViewModel { IdNo = "A123456789" }.IdNoMask);
            Assert.Equal("A12345", new MemberReponseViewModel { IdNo = "A12345" }.IdNoMask);
            // With no ID set, the mask is null, not an empty string.
            Assert.Null(new MemberReponseViewModel().IdNoMask);
        }
    }
}
