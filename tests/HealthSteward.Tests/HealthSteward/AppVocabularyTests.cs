using DralaTix.OAuth.Login;
using NorreDor.HealthSteward.ViewModels;
using Xunit;

namespace HealthSteward.Tests.Models
{
    public class AppVocabularyTests
    {
        [Fact]
        public void LoginStatusNamesOfTheAppAreTheSameOutcomes()
        {
            Assert.Equal(LoginStatus.Success, LoginStatus.Successful);
            Assert.Equal(LoginStatus.Error, LoginStatus.Failure);
            Assert.Equal(LoginStatus.Cancel, LoginStatus.Canceled);
            Assert.Equal(LoginStatus.Unknow, default(LoginStatus));
            Assert.Equal(LoginStatus.Unknown, default(LoginStatus));
        }

        [Fact]
        public void IdNoMaskKeepsOnlyBothEnds()
        {
            Assert.Equal("A12****789", new MemberReponseViewModel { IdNo = "A123456789" }.IdNoMask);
            Assert.Equal("A12345", new MemberReponseViewModel { IdNo = "A12345" }.IdNoMask);
            Assert.Null(new MemberReponseViewModel().IdNoMask);
        }
    }
}
