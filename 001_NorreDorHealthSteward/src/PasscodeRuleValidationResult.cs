/*
 * Passcode rule check result: OK is 0 and the failures are 1 to 3.
 */
namespace NorreDor.HealthSteward
{
    public enum PasscodeRuleValidationResult
    {
        OK = 0,
        Legnth = 1,
        EnglishNotFound = 2,
        NumericNotFound = 3
    }
}
