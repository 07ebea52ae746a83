/*
 * Adds limits to the numeric check on the number of digits before the decimal point and, when
 * decimals are allowed, after it. Validate runs the inherited parse check first and parses the
 * value again. It then tests the integer length and either the decimal length or wholeness,
 * collecting a message for each limit that fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DralaTix.Validation
{
    /// <summary>
    /// 數值長度驗證屬性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class NumericLengthValidationAttribute : IsNumericValidationAttribute
    {
        #region 欄位
        private Int32 _IntegerLength;
        private Boolean _AllowDecimal;
        /// <summary>
        /// Null when decimals are not allowed; Validate then requires a whole number instead of
        /// checking a decimal length.
        /// </summary>
        private Int32? _DecimalLength;
        #endregion

        #region 方法
        /// <summary>
        /// 初始化數值長度驗證屬性
        /// </summary>
        /// <param name="ByIntegerLength">整數長度</param>
        public NumericLengthValidationAttribute(Int32 ByIntegerLength) : this(ByIntegerLength, false, 0)
        {
        }


        /// <summary>
        /// 初始化數值長度驗證屬性
        /// </summary>
        /// <param name="ByIntegerLength">整數長度</param>
        /// <param name="ByAllowDecimal">是否允許小數</param>
        /// <param name="ByDecimalLength">小數長度</param>
        public NumericLengthValidationAttribute(Int32 ByIntegerLength, Boolean ByAllowDecimal, Int32 ByDecimalLength)
        {
            _IntegerLength = ByIntegerLength;
            _AllowDecimal = ByAllowDecimal;

            if (ByAllowDecimal)
            {
                _DecimalLength = ByDecimalLength;
            }
        }

        /// <summary>
        /// 驗證
        /// </summary>
        /// <param name="ByContext">驗證內容</param>
        /// <param name="ByFailureMessages">驗證失敗時附加的失敗訊息</param>
        /// <param name="AppendFailureMessage">是否必須添加失敗訊息字串至泛型列表中</param>
        /// <returns>驗證結果</returns>
        protected override Boolean Validate(ValidationContext ByContext, IList<String> ByFailureMessages, Boolean AppendFailureMessage)
        {
            // 數值驗證
            Boolean IsValid = base.Validate(ByContext, ByFailureMessages, AppendFailureMessage);

            // The base check returns true for null, so null passes below; a non-numeric value
            // stops here with only the base message.
            if(!IsValid)
            {
                // 非數值則無法檢查長度
                return false;
            }

            if(ByContext.Value == null)
            {
                return true;
            }
            else
            {
                Boolean InvalidLength = true;

                String Text = ByContext.Value.ToString();

                Double Digit;
                if(!Double.TryParse(Text, out Digit))
                {
                    return false;
                }

                // 整數部分
                Double Integer = Math.Truncate(Digit) + 0d;

                // Example: with _IntegerLength 3, the value 1234.5 formats its integer part as
                // "1234", length 4, which fails.
                if(Integer.ToString("F0", CultureInfo.InvariantCulture).Length > _IntegerLength)
                {
                    if(AppendFailureMessage)
                    {
                        ByFailureMessages.Add(FormatErrorMessage(ByContext, String.Format("{{0}} 整數部分最大長度必須為 {0}", _IntegerLength)));
                    }
                    InvalidLength = false;
                }

                if(_AllowDecimal)
                {
                    // 小數部分
                    decimal Fraction = Digit - Integer == 0 ? 0m : Math.Abs(Convert.ToDecimal(Digit) % 1m);
                    Digit -= Integer;

                    // The digits are taken from the remainder's string form; for 1.25 the
                    // remainder 0.25 gives "25". The remainder is taken without its sign.
                    String Decimal = Fraction.ToString(CultureInfo.InvariantCulture).Replace("0.", String.Empty);

                    if(_DecimalLength.HasValue && Decimal.Length > _DecimalLength.Value)
                    {
                        if(AppendFailureMessage)
                        {
                            ByFailureMessages.Add(FormatErrorMessage(ByContext, String.Format("{{0}} 小數部分最大長度必須為 {0}", _DecimalLength.Value)));
                        }

                        InvalidLength = false;
                    }
                }
                else
                {
                    // Without decimals, the value must equal its truncation: 12.5 truncates to 12
                    // and fails, while 12.0 passes.
                    if(Integer != Digit)
                    {
                        if (AppendFailureMessage)
                        {
                            ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 必須為整數"));
                        }

                        InvalidLength = false;
                    }
                }
                
                // The integer and decimal limits are both checked even when the first fails, so
                // one value can add two messages.
                return InvalidLength;
            }
        }
        #endregion
    }
}
