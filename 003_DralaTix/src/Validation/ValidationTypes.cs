using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// A validation attribute as Validates.ValidateObject reads it off a property: run in Sort
    /// order, each adds its failure messages to the list.
    /// </summary>
    public interface IValidationAttribute
    {
        int Sort { get; }

        bool Validate(ValidationContext ByContext, IList<string> ByFailureMessages);
    }

    /// <summary>
    /// An object that validates itself; Validates.ValidateObject then uses it instead of the
    /// attributes on its properties. The messages are keyed by property name.
    /// </summary>
    public interface IValidation
    {
        bool Validate(out Dictionary<string, string> ByFailureMessages);
    }

    /// <summary>
    /// Result of Validates.CheckIdNo. Its callers name the same results differently (CheckIdNo,
    /// IdNoValidationAttribute and the app), so each name stands for one value.
    /// </summary>
    public enum IdNoValidateResult
    {
        Accept = 0,
        IsValid = Accept,
        Normal = Accept,
        LengthUnvalid = 1,
        InvalidLength = LengthUnvalid,
        AreaUnvalid = 2,
        InvalidHeader = AreaUnvalid,
        SexUnvalid = 3,
        InvalidGender = SexUnvalid,
        RuleUnvalid = 4,
        InvalidCheckDigit = RuleUnvalid,
        UnknowError = 5,
        IncludeInvalidSpecialWord = UnknowError,
    }

    /// <summary>
    /// Result of Validates.CheckPasscode. OK is 0, so the default value reads as passing.
    /// </summary>
    public enum PasscodeRuleValidationResult
    {
        OK = 0,
        Legnth = 1,
        EnglishNotFound = 2,
        NumericNotFound = 3
    }
}
