/*
 * Checks the display text that response view models derive from their numeric fields, and the bits
 * in the care-circle authorization field.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using Xunit;

namespace HealthSteward.Tests.Models
{
    public class ResponseTextTests
    {
        [Fact]
        public void StandardItemWritesItsLimitsAndRank()
        {
            var item = new ExamineStandardItemListResponseViewModel { LowerLimit = 70, UpperLimit = 130, Rank = ExamineStandardRankType.YellowLight };

            // With >= on the lower limit and <= on the upper, the range prints compactly as
            // "70~130". Other operator pairs print each operator and limit, followed by a trailing
            // space.
            item.LowerOperator = (int)ExamineStandardLowerOperatorType.GreaterThanOrEqualTo;
            item.UpperOperator = (int)ExamineStandardUpperOperatorType.LessThanOrEqualTo;
            Assert.Equal("70~130", item.LimitSettingText);

            item.UpperOperator = (int)ExamineStandardUpperOperatorType.LessThan;
            Assert.Equal(">= 70 < 130 ", item.LimitSettingText);

            // With no upper limit, only the lower condition is printed, with no trailing space.
            item.UpperLimit = null;
            item.LowerOperator = (int)ExamineStandardLowerOperatorType.GreaterThan;
            Assert.Equal("> 70", item.LimitSettingText);
            Assert.Equal("黃燈", item.RankText);
        }

        [Fact]
        public void CareCircleAuthorizationBitsAllowEachFunction()
        {
            // AuthFunctoin is an int of flag bits. Setting only the reminder bit allows reminders
            // and nothing else.
            var master = new CareCircleMasterResponseViewModel { AuthFunctoin = (int)CareCircleAuthorizationType.AllowAddRemindrData };

            Assert.True(master.CanAddReminder);
            Assert.False(master.CanAddMeasure);
        }
    }
}
