/*
 * Runs the validation library over request view models and checks the Chinese field labels and
 * messages that their rules produce.
 */
using DralaTix.Validation;
using NorreDor.HealthSteward.ViewModels;
using Xunit;

namespace HealthSteward.Tests.Models
{
    public class RequestValidationTests
    {
        [Fact]
        public void BloodPressureRequestRejectsEmptyAndOutOfRangeValues()
        {
            // A whitespace systolic value counts as blank, and a pulse of 250 is over the 0–200
            // range. Diastolic 80 passes, so it is not in the failure list.
            var request = new MeasureBloodPressureRequestViewModel { SystolicBloodPressure = " ", DiastolicBloodPressure = "80", Pulse = "250" };
            var result = Validates.ValidateObject(request, false);

            Assert.Equal(new[] { "SystolicBloodPressure", "Pulse" }, result.FailureProperties);
            Assert.Contains("收縮壓 不可空白", result.GetFailureMessages("SystolicBloodPressure"));
            Assert.Equal("脈搏 請輸入0-200的數字", Assert.Single(result.GetFailureMessages("Pulse")));

            // Fixing both fields makes the whole request valid.
            request.SystolicBloodPressure = "120";
            request.Pulse = "70";
            Assert.True(Validates.ValidateObject(request, false).Valid);
        }

        [Fact]
        public void ChangePasscodeRuleOnTheInterfaceComparesTheConfirmation()
        {
            // The confirmation differs from the new passcode in its last character.
            var request = new ChangePasscodeViewModel { OldPasscode = "abc12345", NewPasscode = "xyz67890", ConfirmPasscode = "xyz67891" };

            // The mismatch is reported under ConfirmPasscode, not NewPasscode.
            Assert.Equal("密碼與確認密碼不符合", Assert.Single(Validates.ValidateObject(request).GetFailureMessages("ConfirmPasscode")));

            request.ConfirmPasscode = "xyz67890";
            Assert.True(Validates.ValidateObject(request).Valid);
        }
    }
}
