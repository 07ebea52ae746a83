/*
 * Tests the validation library: attribute rules that ValidateObject reads from a model's
 * properties, self-validating objects, and the separate ID number and passcode checkers.
 * ValidateObject returns a result with Valid, FailureProperties and GetFailureMessages(property).
 * Called with false, it collects every failing property. With the default call, the tests show it
 * stops at the first failing property.
 */
using System;
using System.Collections.Generic;
using DralaTix.Validation;
using Xunit;

namespace HealthSteward.Tests.Utilities
{
    public class ValidationTests
    {
        public class Member
        {
            /// <summary>
            /// Sort puts Required before the ID number check, so a null IdNo reports only the blank
            /// message, as the single-message assert shows.
            /// </summary>
            [RequiredValidation(Sort = 1)]
            [IdNoValidation(Sort = 2)]
            public string IdNo { get; set; } = "A123456789";

            [EmailFormatValidation]
            public string Email { get; set; } = "someone@example.com";

            [NumericRangeValidation(1, 200)]
            public string Weight { get; set; } = "70";

            [BirthDateValidation]
            public DateTime Birthday { get; set; } = new DateTime(1980, 1, 2);

            [RequiredValidation]
            public string Name { get; set; } = "王小明";
        }

        /// <summary>
        /// Implements IValidation, so ValidateObject takes its failures from Validate instead of
        /// from attributes.
        /// </summary>
        public class SelfChecked : IValidation
        {
            public bool Validate(out Dictionary<string, string> ByFailureMessages)
            {
                ByFailureMessages = new Dictionary<string, string> { { "Passcode", "too short" } };
                return false;
            }
        }

        [Fact]
        public void ObjectWithAttributesValidates()
        {
            Assert.True(Validates.ValidateObject(new Member()).Valid);

            // Each property breaks one rule: a wrong check digit, an email without a domain, a
            // weight over 200, a birthday tomorrow, and a name of whitespace only, which Required
            // counts as blank.
            var wrong = new Member { IdNo = "A123456788", Email = "someone@", Weight = "250", Birthday = DateTime.Today.AddDays(1), Name = " " };
            var result = Validates.ValidateObject(wrong, false);

            Assert.False(result.Valid);
            // Failures are listed in the order the properties are declared.
            Assert.Equal(new[] { "IdNo", "Email", "Weight", "Birthday", "Name" }, result.FailureProperties);
            Assert.Equal("IdNo 不是有效的身分證字號", Assert.Single(result.GetFailureMessages("IdNo")));
        }

        [Fact]
        public void StopWhenFailureReportsOnlyTheFirstProperty()
        {
            var result = Validates.ValidateObject(new Member { IdNo = null, Name = null });

            Assert.Equal(new[] { "IdNo" }, result.FailureProperties);
            Assert.Equal("IdNo 不可空白", Assert.Single(result.GetFailureMessages("IdNo")));
        }

        [Fact]
        public void SelfValidatingObjectAndObjectWithoutRules()
        {
            Assert.Equal("too short", Assert.Single(Validates.ValidateObject(new SelfChecked()).GetFailureMessages("Passcode")));
            // An object with neither rule attributes nor IValidation is rejected with an exception
            // rather than passing as valid.
            Assert.Throws<InvalidOperationException>(() => Validates.ValidateObject(new object()));
        }

        /// <summary>
        /// A letter where a digit is expected is accepted only if the check rule holds. Any other
        /// non-digit in the body gives UnknowError rather than a rule failure.
        /// </summary>
        [Theory]
        [InlineData("A123456789", IdNoValidateResult.Normal)]
        [InlineData("A12345678", IdNoValidateResult.LengthUnvalid)]
        [InlineData("1123456789", IdNoValidateResult.AreaUnvalid)]
        [InlineData("A123456780", IdNoValidateResult.RuleUnvalid)]
        [InlineData("AC01234567", IdNoValidateResult.Accept)]
        [InlineData("AC01234568", IdNoValidateResult.RuleUnvalid)]
        [InlineData("A1234X6789", IdNoValidateResult.UnknowError)]
        public void IdNumberRules(string idNo, IdNoValidateResult expected)
        {
            Assert.Equal(expected, Validates.CheckIdNo(idNo));
        }

        /// <summary>
        /// A passcode needs at least 8 characters and both a letter and a digit.
        /// </summary>
        [Theory]
        [InlineData("abc12345", PasscodeRuleValidationResult.OK)]
        [InlineData("abc1234", PasscodeRuleValidationResult.Legnth)]
        [InlineData("12345678", PasscodeRuleValidationResult.EnglishNotFound)]
        [InlineData("abcdefgh", PasscodeRuleValidationResult.NumericNotFound)]
        public void PasscodeRule(string passcode, PasscodeRuleValidationResult expected)
        {
            Assert.Equal(expected, Validates.CheckPasscode(passcode));
        }
    }
}
