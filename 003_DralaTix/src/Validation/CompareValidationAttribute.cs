/*
 * Validates a property by comparing its value with the value of another property, read through
 * ByContext.GetValue, using one of six operators. For every operator the checks run in a fixed
 * order: null cases first, then two strings, then two numeric values widened to Double, then two
 * IComparable values, and finally a fallback. Equals and Unequals fall back to Object.Equals. The
 * ordering operators instead set a flag when they find no way to compare, and Validate then throws
 * after the switch rather than returning false. When AppendFailureMessage is set, a failed
 * comparison adds a message naming the operator and the other value.
 */
using System;
using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// 比較驗證屬性
    /// </summary>
    public class CompareValidationAttribute : ValidationAttributeBase
    {
        #region 欄位
        /// <summary>
        /// Name of the property whose value, read from the context, is the right-hand side of every
        /// comparison.
        /// </summary>
        private String _ComparePropertyName;
        private Operator _Operator;
        /// <summary>
        /// Used only when Equals or Unequals compare two strings; the ordering operators use
        /// String.CompareTo, which follows the current culture whatever this holds.
        /// </summary>
        private StringComparison _StringComparison;
        #endregion

        #region 方法
        /// <summary>
        /// 初始化比較驗證屬性
        /// </summary>
        /// <param name="ByComparePropertyName">比較屬性名稱</param>
        /// <param name="ByOperator">比較子</param>
        public CompareValidationAttribute(String ByComparePropertyName, Operator ByOperator) : this(ByComparePropertyName, ByOperator, StringComparison.CurrentCulture)
        {

        }

        /// <summary>
        /// 初始化比較驗證屬性
        /// </summary>
        /// <param name="ByComparePropertyName">比較屬性名稱</param>
        /// <param name="ByOperator">比較子</param>
        /// <param name="ByStringComparison">字串比較模式</param>
        public CompareValidationAttribute(String ByComparePropertyName, Operator ByOperator, StringComparison ByStringComparison)
        {
            // The two-argument constructor arrives here with StringComparison.CurrentCulture.
            _ComparePropertyName = ByComparePropertyName;
            _Operator = ByOperator;
            _StringComparison = ByStringComparison;
        }

        /// <summary>
        /// 是否為數值
        /// </summary>
        /// <param name="ByInstance">檢查的實體</param>
        /// <returns>是否為數值</returns>
        private Boolean IsNumeric(Object ByInstance)
        {
            if (ByInstance == null)
            {
                return false;
            }
            else
            {
                Type MyType = ByInstance.GetType();
                // Type.GetTypeCode reports an enum by its underlying integer type, so enum values
                // count as numeric and are compared by their numbers; Char, Boolean and DateTime
                // are not in the list.
                TypeCode MyTypeCode = Type.GetTypeCode(MyType);

                switch (MyTypeCode)
                {
                    case TypeCode.Byte:
                    case TypeCode.Decimal:
                    case TypeCode.Double:
                    case TypeCode.Int16:
                    case TypeCode.Int32:
                    case TypeCode.Int64:
                    case TypeCode.SByte:
                    case TypeCode.Single:
                    case TypeCode.UInt16:
                    case TypeCode.UInt32:
                    case TypeCode.UInt64:
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 是否可比較
        /// </summary>
        /// <param name="ByInstance">檢查的實體</param>
        /// <returns>是否可比較</returns>
        private Boolean IsComparable(Object ByInstance)
        {
            // Checks only the given object. The comparison branches call it on both sides, but
            // whether the other side is accepted is decided by the left value's CompareTo.
            return ByInstance is IComparable;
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
            // Value is the decorated property's value and the left operand; CompareValue is the
            // right one.
            Object Value = ByContext.Value;
            Object CompareValue = ByContext.GetValue(_ComparePropertyName);

            Boolean IsCanNotCompare = false;
            Boolean IsValid = true;

            switch(_Operator)
            {
                case Operator.Equals:
                    // For Equals, two nulls return true at once and skip the message step, while
                    // exactly one null is a failure.
                    if (Value == null && CompareValue == null)
                    {
                        // 兩者皆為 null 則不比較
                        return true;
                    }
                    else if (Value == null && CompareValue != null)
                    {
                        IsValid = false;
                    }
                    else if (Value != null && CompareValue == null)
                    {
                        IsValid = false;
                    }
                    else if (Value is String && CompareValue is String)
                    {
                        // Only reached when both are strings; _StringComparison decides case and
                        // culture, so with OrdinalIgnoreCase "ABC" equals "abc".
                        String MyString = Value.ToString();
                        String Compare = CompareValue.ToString();

                        // 將為 String 物件
                        IsValid = MyString.Equals(Compare, _StringComparison);
                    }
                    else if (IsNumeric(Value) && IsNumeric(CompareValue))
                    {
                        // 為數值
                        Double MyValue = Convert.ToDouble(Value);
                        // Both numbers are widened to Double, so an Int32 5, a Byte 5 and a
                        // Decimal 5.0m all compare as equal.
                        Double MyCompareValue = Convert.ToDouble(CompareValue);

                        IsValid = MyValue == MyCompareValue;
                    }
                    else if (IsComparable(Value) && IsComparable(CompareValue))
                    {
                        // 可比較
                        IComparable MyValue = Value as IComparable;

                        // Reached for two non-string, non-numeric values that implement
                        // IComparable, such as two DateTime values. When their types differ, the
                        // outcome rests on the left value's CompareTo, and the framework's
                        // built-in types throw ArgumentException for an argument of another type.
                        Int32 CompareResult = MyValue.CompareTo(CompareValue);

                        IsValid = CompareResult == 0;
                    }
                    else
                    {
                        // When the values are neither numeric nor comparable, equality falls back
                        // to Object.Equals, which calls the left value's Equals override.
                        IsValid = Object.Equals(Value, CompareValue);
                    }
                    break;

                case Operator.LessThan:
                    
                    // For the ordering operators, any null operand is a validation failure, not an
                    // exception; LessThan with both values null is false.
                    if(Value == null && CompareValue == null)
                    {
                        IsValid = false;
                    }
                    else if(Value == null && CompareValue != null)
                    {
                        IsValid = false;
                    }
                    else if(Value != null && CompareValue == null)
                    {
                        IsValid = false;
                    }
                    else if(Value is String && CompareValue is String)
                    {
                        // 將為 String 物件
                        String MyString = Value.ToString();
                        String Compare = CompareValue.ToString();

                        // String ordering uses culture-sensitive String.CompareTo, so the order
                        // follows the current culture rather than character codes.
                        IsValid = MyString.CompareTo(Compare) == -1;
                    }
                    else if (IsNumeric(Value) && IsNumeric(CompareValue))
                    {
                        // 為數值
                        Double MyValue = Convert.ToDouble(Value);
                        Double MyCompareValue = Convert.ToDouble(CompareValue);

                        // Example: Value 3 (Int32) against CompareValue 3.5 (Double) gives 3.0 <
                        // 3.5, which passes.
                        IsValid = MyValue < MyCompareValue;
                    }
                    else if (IsComparable(Value) && IsComparable(CompareValue))
                    {
                        // 可比較
                        IComparable MyValue = Value as IComparable;

                        Int32 CompareResult = MyValue.CompareTo(CompareValue);

                        IsValid = CompareResult < 0;
                    }
                    else
                    {
                        // There is no common way to order the two values; the flag turns this into
                        // an InvalidOperationException after the switch instead of a validation
                        // failure.
                        IsCanNotCompare = true;
                    }
                    break;

                case Operator.GreaterThan:

                    if(Value == null && CompareValue == null)
                    {
                        IsValid = false;
                    }
                    else if(Value == null && CompareValue != null)
                    {
                        IsValid = false;
                    }
                    else if(Value != null && CompareValue == null)
                    {
                        IsValid = false;
                    }
                    else if (Value is String && CompareValue is String)
                    {
                        // 將為 String 物件
                        String MyString = Value.ToString();
                        String Compare = CompareValue.ToString();

                        IsValid = MyString.CompareTo(Compare) == 1;
                    }
                    else if (IsNumeric(Value) && IsNumeric(CompareValue))
                    {
                        // 為數值
                        Double MyValue = Convert.ToDouble(Value);
                        Double MyCompareValue = Convert.ToDouble(CompareValue);

                        // Strict comparison: equal numbers such as 10 and 10.0 fail GreaterThan
                        // but pass GreaterThanEquals.
                        IsValid = MyValue > MyCompareValue;
                    }
                    else if (IsComparable(Value) && IsComparable(CompareValue))
                    {
                        // 可比較
                        IComparable MyValue = Value as IComparable;

                        Int32 CompareResult = MyValue.CompareTo(CompareValue);

                        IsValid = CompareResult > 0;
                    }
                    else
                    {
                        IsCanNotCompare = true;
                    }
                    break;

                case Operator.Unequals:
                    // Unequals with both values null fails, the opposite of Equals. With exactly
                    // one null the values differ, so it returns true at once without reaching the
                    // message step.
                    if (Value == null && CompareValue == null)
                    {
                        IsValid = false;
                    }
                    else if (Value == null && CompareValue != null)
                    {
                        return true;
                    }
                    else if (Value != null && CompareValue == null)
                    {
                        return true;
                    }
                    else if (Value is String && CompareValue is String)
                    {
                        // 為字串
                        String MyString = Value.ToString();
                        String Compare = CompareValue.ToString();

                        IsValid = !MyString.Equals(Compare, _StringComparison);
                    }
                    else if (IsNumeric(Value) && IsNumeric(CompareValue))
                    {
                        // 為數值
                        Double MyValue = Convert.ToDouble(Value);
                        Double MyCompareValue = Convert.ToDouble(CompareValue);

                        // Uses the same Double widening, so 5 and 5.0m count as equal and Unequals
                        // fails for them.
                        IsValid = !(MyValue == MyCompareValue);
                    }
                    else if (IsComparable(Value) && IsComparable(CompareValue))
                    {
                        // 可比較
                        IComparable MyValue = Value as IComparable;

                        Int32 CompareResult = MyValue.CompareTo(CompareValue);

                        IsValid = !(CompareResult == 0);
                    }
                    else
                    {
                        // Mirrors the Equals fallback, so Unequals never throws for values it
                        // cannot order, unlike the ordering operators.
                        IsValid = !Object.Equals(Value, CompareValue);
                    }

                    break;

                case Operator.LessThanEquals:
                    
                    // LessThanEquals and GreaterThanEquals treat nulls like the strict operators:
                    // any null fails, so two nulls do not count as equal here.
                    if(Value == null && CompareValue == null)
                    {
                        IsValid = false;
                    }
                    else if(Value == null && CompareValue != null)
                    {
                        IsValid = false;
                    }
                    else if(Value != null && CompareValue == null)
                    {
                        IsValid = false;
                    }
                    else if (Value is String && CompareValue is String)
                    {
                        // 將為 String 物件
                        String MyString = Value.ToString();
                        String Compare = CompareValue.ToString();
                        Int32 StringResult = MyString.CompareTo(Compare);

                        IsValid = StringResult <= 0;
                    }
                    else if (IsNumeric(Value) && IsNumeric(CompareValue))
                    {
                        // 為數值
                        Double MyValue = Convert.ToDouble(Value);
                        Double MyCompareValue = Convert.ToDouble(CompareValue);

                        IsValid = MyValue <= MyCompareValue;
                    }
                    else if (IsComparable(Value) && IsComparable(CompareValue))
                    {
                        // 可比較
                        IComparable MyValue = Value as IComparable;

                        Int32 CompareResult = MyValue.CompareTo(CompareValue);

                        IsValid = CompareResult <= 0;
                    }
                    else
                    {
                        IsCanNotCompare = true;
                    }
                    break;

                case Operator.GreaterThanEquals:

                    if(Value == null && CompareValue == null)
                    {
                        IsValid = false;
                    }
                    else if(Value == null && CompareValue != null)
                    {
                        IsValid = false;
                    }
                    else if(Value != null && CompareValue == null)
                    {
                        IsValid = false;
                    }
                    else if (Value is String && CompareValue is String)
                    {
                        // 將為 String 物件
                        String MyString = Value.ToString();
                        String Compare = CompareValue.ToString();
                        Int32 StringResult = MyString.CompareTo(Compare);

                        IsValid = StringResult >= 0;
                    }
                    else if (IsNumeric(Value) && IsNumeric(CompareValue))
                    {
                        // 為數值
                        Double MyValue = Convert.ToDouble(Value);
                        Double MyCompareValue = Convert.ToDouble(CompareValue);

                        IsValid = MyValue >= MyCompareValue;
                    }
                    else if (IsComparable(Value) && IsComparable(CompareValue))
                    {
                        // 可比較
                        IComparable MyValue = Value as IComparable;

                        Int32 CompareResult = MyValue.CompareTo(CompareValue);

                        // Example: for two DateTime values with Value later than CompareValue,
                        // CompareTo is positive and GreaterThanEquals passes.
                        IsValid = CompareResult >= 0;
                    }
                    else
                    {
                        IsCanNotCompare = true;
                    }

                    break;

                    // Any value outside the six operators, such as an integer cast to Operator,
                    // throws ArgumentException before any comparison result is used.
                    default:
                    throw new ArgumentException(String.Format("不支援的比較子 {0}", _Operator));
            }
            
            // Only the four ordering operators set this flag. It is checked before the result, so
            // no message is added for such a pair.
            if(IsCanNotCompare)
            {
                throw new InvalidOperationException("無法比較屬性");
            }

            // Only failed results reach this step; the early returns for nulls in Equals and
            // Unequals skip it.
            if(IsValid == false)
            {
                if (AppendFailureMessage)
                {
                    String OperatorString = null;

                    switch(_Operator)
                    {
                        case Operator.Equals:
                            OperatorString = "等於";
                            break;

                        case Operator.LessThan:
                            OperatorString = "小於";
                            break;

                        case Operator.GreaterThan:
                            OperatorString = "大於";
                            break;

                        case Operator.Unequals:
                            OperatorString = "不等於";
                            break;

                        case Operator.LessThanEquals:
                            OperatorString = "小於等於";
                            break;

                        case Operator.GreaterThanEquals:
                            OperatorString = "大於等於";
                            break;

                        default:
                            OperatorString = String.Empty;
                            break;
                    }

                    // The doubled braces leave a literal {0} for FormatErrorMessage, while {0} and
                    // {1} here take the operator text and CompareValue's string form. For example,
                    // LessThan with CompareValue 10 yields "{0} 必須小於 10".
                    ByFailureMessages.Add(FormatErrorMessage(ByContext, String.Format("{{0}} 必須{0} {1}", OperatorString, CompareValue)));
                }
            }
            
            return IsValid;
        }

        #endregion
    }
}
