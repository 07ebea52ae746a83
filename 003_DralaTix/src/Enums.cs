/*
 * Static helpers for enum values: they read a custom attribute placed on an enum member, treat
 * enum values as bit sets (adding, removing and testing bits), split a [Flags] value into its
 * single-member parts, and turn names or numbers into enum values. The bit methods read values
 * through Convert.ToInt32, so they work on int-sized underlying values, and Addtion and Substract
 * rebuild their result with Enum.Parse on the decimal string of the number. The object overloads
 * take the enum type from the first argument's runtime type, while the generic overloads take it
 * from TEnum. ToSimply and IsComplex check the type for FlagsAttribute and treat an enum without
 * it as one value that cannot be split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DralaTix
{
    /// <summary>
    /// 提供關於列舉型別的支援。
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// 初始化 DralaTix.Enums 類別的類別建構式。
        /// </summary>
        static Enums()
        {
        }

        private static void Initialize() { }

        /// <summary>
        /// 指定指定型別的屬性成員
        /// </summary>
        public static TAttribute GetAttribute<TAttribute>(object ByEnumMember)
        {
            // Delegates to the Type-based overload, so the same argument checks and exceptions
            // apply. When no attribute is found, that overload returns null, and the cast then
            // gives null for an attribute class.
            object attribute = GetAttribute(ByEnumMember, typeof(TAttribute));
            return (TAttribute)attribute;
        }

        /// <summary>
        /// The same lookup as GetAttribute&lt;TAttribute&gt;(object), called on the member itself:
        /// ByEnumMember.GetAttribute&lt;TAttribute&gt;().
        /// </summary>
        public static TAttribute GetAttribute<TAttribute>(this Enum ByEnumMember)
        {
            return GetAttribute<TAttribute>((object)ByEnumMember);
        }

        /// <summary>
        /// 取得指定列舉成員的屬性。
        /// </summary>
        /// <param name="ByEnumMember">指定列舉型別中的某列舉成員。</param>
        /// <param name="ByAttributeType">擁有給予 ByEnumMember 的列舉型別所特有的某屬性型別。</param>
        /// <returns>指定列舉成員所定義之屬性。</returns>
        /// <exception cref="System.InvalidOperationException">ByAttributeType 參數並不是屬於屬性的子類別。</exception>
        /// <exception cref="System.InvalidOperationException">ByEnumMember 參數並不是屬於列舉。</exception>
        /// <exception cref="System.ArgumentNullException"> ByEnumMember = Nothing 。</exception>
        /// <exception cref="System.ArgumentNullException"> ByAttributeType = Nothing 。</exception>
        public static System.Attribute GetAttribute(object ByEnumMember, Type ByAttributeType)
        {
            Type enumType = null;
            FieldInfo enumField = null;
            object[] attributes = null;

            if (ByEnumMember == null)
            {
                var exception = new ArgumentNullException("ByEnumMember");
                throw exception;
            }
            if (ByAttributeType == default(Type))
            {
                var exception = new ArgumentNullException("ByAttributeType");
                throw exception;
            }

            // The enum type comes from the boxed value, so passing the underlying number (an int)
            // instead of an enum value fails this check.
            enumType = ByEnumMember.GetType();
            if (!enumType.IsEnum)
            {
                string message = "指定參數 ByEnumMember 不是列舉型別";
                var exception = new InvalidOperationException(message);
                throw exception;
            }

            // IsSubclassOf is false for System.Attribute itself, so only derived attribute types
            // pass, and typeof(Attribute) is rejected here.
            if (!ByAttributeType.IsSubclassOf(typeof(System.Attribute)))
            {
                string message = "指定參數 ByAttributeType 的型別 " + ByAttributeType.FullName + " 不是繼承自 " + typeof(System.Attribute).FullName;
                var exception = new InvalidOperationException(message);
                throw exception;
            }

            // The field is found by the member's ToString name, e.g. a value of Color.Red finds
            // the field Red. A [Flags] combination formats as "A, B" and an undefined value
            // formats as its number. Neither names a field, so both end in the null return below.
            enumField = enumType.GetField(ByEnumMember.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
            if (enumField == null) return default(System.Attribute);
            // inherit is false. When the attribute allows multiple uses, only the first returned
            // instance is passed back.
            attributes = enumField.GetCustomAttributes(ByAttributeType, false);

            // A member without the requested attribute gives null rather than an exception.
            if (attributes.Length == 0) return default(System.Attribute);
            return (System.Attribute)attributes[0];
        }

        /// <summary>
        /// 將一個列舉屬性值加入至另一個列舉屬性值中（若列舉中有[旗標外觀]([Flags])），將傳回包含兩者的屬性值。
        /// </summary>
        /// <typeparam name="TEnum">要加入的列舉屬性值。</typeparam>
        /// <param name="ByExpressionValue">目標列舉屬性值</param>
        /// <param name="ByValue">要加入的列舉屬性值。</param>
        /// <returns>目標列舉屬性值中包含來援列舉屬性值的結果。</returns>
        public static TEnum Addtion<TEnum>(TEnum ByExpressionValue, TEnum ByValue)
        {
            var enumType = typeof(TEnum);

            if (!enumType.IsEnum)
            {
                var message = "指定的參數不是列舉型別";
                var exception = new InvalidOperationException(message);
            }

            // Convert.ToInt32 reads the enum's numeric value and throws OverflowException for a
            // value outside the int range, such as a large uint or long member.
            var enumExpressionValue = Convert.ToInt32(ByExpressionValue);
            var enumValue = Convert.ToInt32(ByValue);
            int enumResultValue;

            // When every bit of ByValue is already set, the input is kept; otherwise the bits are
            // ORed in. E.g. 5 (0101) plus 2 (0010) gives 7 (0111), and 5 plus 4 stays 5, so both
            // branches give the bitwise OR.
            if ((enumExpressionValue & enumValue) == enumValue) enumResultValue = enumExpressionValue;
            else enumResultValue = enumExpressionValue | enumValue;
            // Enum.Parse accepts a numeric string even when no member has that value, so a
            // combination such as 7 comes back as a TEnum without needing its own member.
            var attributeValue = (TEnum)Enum.Parse(typeof(TEnum), enumResultValue.ToString());

            return attributeValue;
        }

        /// <summary>
        /// 將一個列舉屬性值扣除某個列舉屬性值（例如當指定的參數完全符與時，才執行移除的動作，若列舉中有[旗標外觀]([Flags])，只會移除包含在內的指定屬性值），並將扣除後的列舉移除傳回來。
        /// </summary>
        /// <typeparam name="TEnum">要扣除的列舉屬性值</typeparam>
        /// <param name="ByExpressionValue">目標列舉屬性值</param>
        /// <param name="ByValue">要扣除的列舉屬性值。</param>
        /// <returns>將目標列舉屬性值扣除指定的列舉屬性值的結果。</returns>
        public static TEnum Substract<TEnum>(TEnum ByExpressionValue, TEnum ByValue)
        {
            var enumType = typeof(TEnum);
            if (!enumType.IsEnum)
            {
                var message = "指定的參數不是列舉型別";
                var exception = new InvalidOperationException(message);
            }

            var enumExpressionValue = Convert.ToInt32(ByExpressionValue);
            var enumValue = Convert.ToInt32(ByValue);
            int enumResultValue;

            // Bits are cleared only when all of ByValue is present. 5 (0101) minus 4 (0100) gives
            // 1, but 5 minus 6 (0110) leaves 5 untouched because the bit of value 2 is not set in
            // 5. XOR clears exactly ByValue's bits here, since they are known to be set.
            if ((enumExpressionValue & enumValue) == enumValue) enumResultValue = enumExpressionValue ^ enumValue;
            else enumResultValue = enumExpressionValue;
            var attributeValue = (TEnum)Enum.Parse(typeof(TEnum), enumResultValue.ToString());

            return attributeValue;
        }

        /// <summary>
        /// 將給予的類型結合起來
        /// </summary>
        /// <param name="ByExpressionValue">類型 2</param>
        /// <param name="ByValue">類型 3</param>
        public static object Addtion(object ByExpressionValue, object ByValue)
        {
            if (ByExpressionValue == null)
            {
                var exception = new ArgumentNullException("ByExpressionValue");
                throw exception;
            }
            if (ByValue == null)
            {
                ArgumentNullException exception = new ArgumentNullException("ByValue");
                throw exception;
            }

            // The result is parsed into the runtime enum type of ByExpressionValue, so the
            // returned value has that type whatever type ByValue has.
            Type expressionType = ByExpressionValue.GetType();
            if (!expressionType.IsEnum)
            {
                var message = "指定的 " + ByExpressionValue.ToString() + " 值不是列舉型別";
                var exception = new InvalidOperationException(message);
            }
            Type compareType = ByValue.GetType();
            if (!compareType.IsEnum)
            {
                var message = "指定的 " + ByValue.ToString() + " 值不是列舉型別";
                var exception = new InvalidOperationException(message);
            }
            if (expressionType == compareType)
            {
                var message = "指定的 " + ByExpressionValue.ToString() + " 與 " + ByValue.ToString() + " 值不是來自於相同的列舉型別";
                var exception = new InvalidOperationException(message);
            }
            // Same int conversion as the generic overloads: values outside the int range throw
            // OverflowException.
            int expressionValue = Convert.ToInt32(ByExpressionValue);
            int compareValue = Convert.ToInt32(ByValue);

            int resultValue;
            // Same rule as the generic Addtion: the bits of ByValue are ORed in, and a value
            // already contained leaves the input unchanged.
            if ((expressionValue & compareValue) == compareValue) resultValue = expressionValue;
            else resultValue = expressionValue | compareValue;

            object retValue = Enum.Parse(expressionType, resultValue.ToString());
            return retValue;
        }

        /// <summary>
        /// 從陣列中指定類型中移除給予的類型值
        /// </summary>
        /// <param name="ByExpressionValue">來源型別</param>
        /// <param name="ByValue">要移並的型別</param>
        public static object Substract(object ByExpressionValue, object ByValue)
        {
            if (ByExpressionValue == null)
            {
                var exception = new ArgumentNullException("ByExpressionValue");
                throw exception;
            }
            if (ByValue == null)
            {
                ArgumentNullException exception = new ArgumentNullException("ByValue");
                throw exception;
            }

            Type expressionType = ByExpressionValue.GetType();
            if (!expressionType.IsEnum)
            {
                var message = "指定的 " + ByExpressionValue.ToString() + " 值不是列舉型別";
                var exception = new InvalidOperationException(message);
            }
            Type compareType = ByValue.GetType();
            if (!compareType.IsEnum)
            {
                var message = "指定的 " + ByValue.ToString() + " 值不是列舉型別";
                var exception = new InvalidOperationException(message);
            }
            if (expressionType == compareType)
            {
                var message = "指定的 " + ByExpressionValue.ToString() + " 與 " + ByValue.ToString() + " 值不是來自於相同的列舉型別";
                var exception = new InvalidOperationException(message);
            }
            int expressionValue = Convert.ToInt32(ByExpressionValue);
            int compareValue = Convert.ToInt32(ByValue);

            int resultValue;
            // Same containment rule as the generic Substract: a partial overlap leaves the value
            // unchanged instead of clearing the shared bits.
            if ((expressionValue & compareValue) == compareValue) resultValue = expressionValue ^ compareValue;
            else resultValue = expressionValue;

            object retValue = Enum.Parse(expressionType, resultValue.ToString());
            return retValue;
        }

        /// <summary>
        /// 檢查來自指定型別中的屬性值是否包含著的給定的屬性值（若指定的型別中有[旗標外觀]([Flags])），則只要檢查其中屬性值中是否有包含者均符合）
        /// </summary>
        /// <param name="ByExpressionValue">要被檢查的列舉屬性</param>
        /// <param name="ByCheckValue">要檢查的列舉屬性</param>
        /// <returns>回傳是否有屬性值是包含著要檢查的屬性值</returns>
        public static bool Include(object ByExpressionValue, object ByCheckValue)
        {
            if (ByExpressionValue == null)
            {
                var exception = new ArgumentNullException("ByExpressionValue");
                throw exception;
            }
            if (ByCheckValue == null)
            {
                var exception = new ArgumentNullException("ByCheckValue");
                throw exception;
            }

            Type expressionType = ByExpressionValue.GetType();
            if (!expressionType.IsEnum)
            {
                var message = "指定的 " + ByExpressionValue.ToString() + " 值不是列舉型別";
                var exception = new InvalidOperationException(message);
            }
            Type checkType = ByCheckValue.GetType();
            if (!checkType.IsEnum)
            {
                var message = "指定的 " + ByCheckValue.ToString() + " 值不是列舉型別";
                var exception = new InvalidOperationException(message);
            }
            if (expressionType == checkType)
            {
                var message = "指定的 " + ByExpressionValue.ToString() + " 與 " + ByCheckValue.ToString() + " 值不是來自於相同的列舉型別";
                var exception = new InvalidOperationException(message);
            }
            int expressionValue = Convert.ToInt32(ByExpressionValue);
            int checkValue = Convert.ToInt32(ByCheckValue);
            // Containment test: the result is true when every bit of ByCheckValue is set in
            // ByExpressionValue. E.g. 7 includes 5, but 5 does not include 6. A check value of 0
            // is included in any value.
            if ((expressionValue & checkValue) == checkValue) return true;
            else return false;
        }

        /// <summary>
        /// True when ByCheckValue has at least one bit missing from ByExpressionValue. Because
        /// Include is true for 0, excluding 0 always gives false.
        /// </summary>
        public static bool Exclude(object ByExpressionValue, object ByCheckValue)
        {
            return !Include(ByExpressionValue, ByCheckValue);
        }

        /// <summary>
        /// 檢查來自指定型別中的屬性值是否包含著的給定的屬性值（若指定的型別中有[旗標外觀]([Flags])），則只要檢查其中屬性值中是否有包含者均符合）
        /// </summary>
        /// <typeparam name="TEnum">列舉型別</typeparam>
        /// <param name="ByExpressionValue">要被檢查的列舉屬性</param>
        /// <param name="ByCheckValue">要檢查的列舉屬性</param>
        /// <returns>回傳是否有屬性值是包含著要檢查的屬性值</returns>
        public static bool Include<TEnum>(TEnum ByExpressionValue, TEnum ByCheckValue)
        {
            var enumType = typeof(TEnum);

            if (!enumType.IsEnum)
            {
                var message = "指定的參數不是列舉型別";
                var exception = new InvalidOperationException(message);
            }

            // Same bit rule as the object overload, with both values read as int, so 0 counts as
            // included in every value.
            var enumExpressionValue = Convert.ToInt32(ByExpressionValue);
            var enumCheckValue = Convert.ToInt32(ByCheckValue);

            if ((enumExpressionValue & enumCheckValue) == enumCheckValue) return true;
            else return false;
        }

        /// <summary>
        /// 檢查來自指定型別中的屬性值是否不包含著的給定的屬性值（若指定的型別中有[旗標外觀]([Flags])），則只要檢查其中屬性值的[未]包含）
        /// </summary>
        /// <typeparam name="TEnum">列舉型別</typeparam>
        /// <param name="ByExpressionValue">要被檢查的列舉屬性</param>
        /// <param name="ByCheckValue">要檢查的列舉屬性</param>
        /// <returns>回傳是否有屬性值是不包含著要檢查的屬性值</returns>
        public static bool Exclude<TEnum>(TEnum ByExpressionValue, TEnum ByCheckValue)
        {
            return !Include<TEnum>(ByExpressionValue, ByCheckValue);
        }

        /// <summary>
        /// 轉換為最簡單的類型
        /// </summary>
        /// <param name="ByValue">由編譯器算出的最簡單的類，皆不是為類型的組合</param>
        public static object[] ToSimply(object ByValue)
        {
            if (ByValue == null)
            {
                var exception = new ArgumentNullException("ByValue");
                throw exception;
            }

            var enumType = ByValue.GetType();

            if (!enumType.IsEnum)
            {
                var message = "指定的參數不是列舉型別";
                var exception = new InvalidOperationException(message);
            }

            FlagsAttribute flags = null;
            // Only a FlagsAttribute declared directly on the enum type counts. Without it, the
            // value is returned alone as a one-element array.
            foreach (var attribute in enumType.GetCustomAttributes(typeof(FlagsAttribute), false)) flags = attribute as FlagsAttribute;
            if (flags == null) return new object[] { ByValue };

            // Enum.GetValues returns the members sorted by unsigned magnitude, so both passes
            // below walk from the largest member (last entry) back to the smallest.
            var enumValues = Enum.GetValues(enumType);
            int start = enumValues.Length - 1;
            int value = 0;

            var removeValues = new List<object>();
            var retValues = new List<object>();

            var pos = 0;
            var compareValue = 0;
            // First pass: sort the defined members into base members (retValues) and members made
            // up entirely of others (removeValues). Each member's bits are stripped by every other
            // member it contains, skipping members already classed as combinations, and anything
            // left over means it carries a bit of its own. With None=0, A=1, B=2, AB=3, C=4: None
            // leaves 0 and is removed; A, B and C keep their bit; AB loses 2 to B and then 1 to A.
            // So retValues ends as A, B, C.
            for (var i = 0; i <= start; i++)
            {
                pos = Convert.ToInt32(enumValues.GetValue(i));
                value = Convert.ToInt32(enumValues.GetValue(i));

                for (var j = start; j >= 0; j -= 1)
                {
                    compareValue = Convert.ToInt32(enumValues.GetValue(j));
                    if (compareValue != value && !removeValues.Contains(enumValues.GetValue(j)))
                    {
                        if ((pos & compareValue) == compareValue) pos = pos ^ compareValue;
                    }
                }

                // A zero member, or one whose bits are all covered by others, goes to removeValues
                // and is then ignored as a stripper while later members are checked.
                if (pos > 0) retValues.Add(enumValues.GetValue(i));
                else removeValues.Add(enumValues.GetValue(i));
            }

            // Second pass: peel base members out of the input from the largest down, inserting
            // each at the front so the output stays in ascending order. A base member equal to the
            // whole input is skipped, and bits that no base member covers do not appear in the
            // output. With the members above, AB (3) gives [A, B], and 9 gives [A], since no
            // member holds the bit 8.
            var outputValues = new List<object>();
            start = retValues.Count - 1;
            value = Convert.ToInt32(ByValue);
            pos = value;
            for (int i = start; i >= 0; i -= 1)
            {
                compareValue = Convert.ToInt32(retValues[i]);
                if (compareValue != value)
                {
                    if ((pos & compareValue) == compareValue)
                    {
                        pos = pos ^ compareValue;
                        outputValues.Insert(0, retValues[i]);
                    }
                }
            }

            // When nothing was peeled off, as for a base member such as A, a zero value, or a
            // value with only uncovered bits, the input is returned on its own.
            if (outputValues.Count == 0) return new object[] { ByValue };
            return outputValues.ToArray();
        }

        /// <summary>
        /// 檢查指定型別是否為最簡組合，若非最簡組合將回傳任何值
        /// </summary>
        /// <param name="ByValue">由編譯器算出的最簡單的類，皆不是為類型的組合</param>
        public static bool IsComplex(object ByValue)
        {
            if (ByValue == null)
            {
                var exception = new ArgumentNullException("ByValue");
                throw exception;
            }

            var enumType = ByValue.GetType();

            if (!enumType.IsEnum)
            {
                var message = "指定的參數不是列舉型別";
                var exception = new InvalidOperationException(message);
            }

            FlagsAttribute flags = null;
            foreach (var attribute in enumType.GetCustomAttributes(typeof(FlagsAttribute), false)) flags = attribute as FlagsAttribute;
            // An enum without [Flags] never counts as a combination.
            if (flags == null) return false;

            var enumValues = Enum.GetValues(enumType);
            int start = enumValues.Length - 1;
            int value = Convert.ToInt32(ByValue);
            int pos = value;
            int compareValue = 0;

            // Unlike ToSimply, there is no first pass: every defined member except one equal to
            // the input is stripped, walking from the largest value down. With None=0, A=1, B=2,
            // AB=3, C=4: AB loses B, then A, and ends at 0, giving true. A cannot be stripped by
            // any other member and stays 1, giving false. An input of 0 starts at 0 and gives
            // true.
            for (int i = start; i >= 0; i -= 1)
            {
                compareValue = Convert.ToInt32(enumValues.GetValue(i));
                if (compareValue != value)
                {
                    if ((pos & compareValue) == compareValue) pos = pos ^ compareValue;
                }
            }

            if (pos == 0) return true;
            else return false;
        }

        /// <summary>
        /// 轉換為最簡單的類型
        /// </summary>
        public static TEnum[] ToSimply<TEnum>(TEnum ByValue)
        {
            if ((object)ByValue == null)
            {
                var exception = new ArgumentNullException("ByValue");
                throw exception;
            }

            var enumType = typeof(TEnum);

            if (!enumType.IsEnum)
            {
                var message = "指定的參數不是列舉型別";
                var exception = new InvalidOperationException(message);
            }

            FlagsAttribute flags = null;
            foreach (var attribute in enumType.GetCustomAttributes(typeof(FlagsAttribute), false)) flags = attribute as FlagsAttribute;
            // Same two-pass split as the object overload, with members kept as TEnum so the
            // returned array is typed.
            if (flags == null) return new TEnum[] { ByValue };

            var enumValues = Enum.GetValues(enumType);
            int start = enumValues.Length - 1;
            int value = 0;

            var removeValues = new List<TEnum>();
            var retValues = new List<TEnum>();

            var pos = 0;
            var compareValue = 0;
            for (var i = 0; i <= start; i++)
            {
                pos = Convert.ToInt32(enumValues.GetValue(i));
                value = Convert.ToInt32(enumValues.GetValue(i));

                for (var j = start; j >= 0; j -= 1)
                {
                    compareValue = Convert.ToInt32(enumValues.GetValue(j));
                    // removeValues.Contains compares TEnum values with the default equality
                    // comparer, which compares enum values by value.
                    if (compareValue != value && !removeValues.Contains((TEnum)enumValues.GetValue(j)))
                    {
                        if ((pos & compareValue) == compareValue) pos = pos ^ compareValue;
                    }
                }

                if (pos > 0) retValues.Add((TEnum)enumValues.GetValue(i));
                else removeValues.Add((TEnum)enumValues.GetValue(i));
            }

            var outputValues = new List<TEnum>();
            start = retValues.Count - 1;
            value = Convert.ToInt32(ByValue);
            pos = value;
            for (int i = start; i >= 0; i -= 1)
            {
                compareValue = Convert.ToInt32(retValues[i]);
                if (compareValue != value)
                {
                    if ((pos & compareValue) == compareValue)
                    {
                        pos = pos ^ compareValue;
                        outputValues.Insert(0, retValues[i]);
                    }
                }
            }

            if (outputValues.Count == 0) return new TEnum[] { ByValue };
            return outputValues.ToArray();
        }

        /// <summary>
        /// 檢查指定型別是否為最簡組合，若非最簡組合將回傳任何值
        /// </summary>
        public static bool IsComplex<TEnum>(TEnum ByValue)
        {
            if ((object)ByValue == null)
            {
                var exception = new ArgumentNullException("ByValue");
                throw exception;
            }

            var enumType = typeof(TEnum);

            if (!enumType.IsEnum)
            {
                var message = "指定的參數不是列舉型別";
                var exception = new InvalidOperationException(message);
            }

            FlagsAttribute flags = null;
            foreach (var attribute in enumType.GetCustomAttributes(typeof(FlagsAttribute), false)) flags = attribute as FlagsAttribute;
            // Same as the object overload: an enum without [Flags] gives false.
            if (flags == null) return false;

            var enumValues = Enum.GetValues(enumType);
            int start = enumValues.Length - 1;
            int value = Convert.ToInt32(ByValue);
            int pos = value;
            int compareValue = 0;

            // Same greedy stripping from the largest member down as the object overload, so AB
            // gives true, A gives false and 0 gives true.
            for (int i = start; i >= 0; i -= 1)
            {
                compareValue = Convert.ToInt32(enumValues.GetValue(i));
                if (compareValue != value)
                {
                    if ((pos & compareValue) == compareValue) pos = pos ^ compareValue;
                }
            }

            if (pos == 0) return true;
            else return false;
        }

        /// <summary>
        /// 轉換至指定列舉型別
        /// </summary>
        /// <param name="ByEnumType">列舉型別</param>
        /// <param name="ByValue">要准備轉換的類型</param>
        public static object ConvertFrom(Type ByEnumType, object ByValue)
        {
            object retValue = null;

            if (ByValue == default(object))
            {
                var exception = new ArgumentNullException("ByValue");
                throw exception;
            }
            if (ByEnumType == default(Type))
            {
                var exception = new ArgumentNullException("ByEnumType");
                throw exception;
            }

            if (!ByEnumType.IsEnum)
            {
                string message = null;
                message = "指定的 ByEnumType 參數不是列舉型別";
                var exception = new InvalidOperationException(message);
            }
            try
            {
                // Enum.Parse works on ByValue's string form, so a member name, a comma-separated
                // list of names for [Flags], or a number (the int 2 or the string "2") all parse.
                // A number parses even when no member has it, and names are matched
                // case-sensitively.
                retValue = Enum.Parse(ByEnumType, ByValue.ToString());
            }
            catch (Exception ex)
            {
                string message = null;
                message = "值 " + ByValue.ToString() + " 未定義在 " + ByEnumType.FullName + " 列舉型別中";
                var exception = new InvalidCastException(message, ex);
                throw exception;
            }

            return retValue;
        }

        /// <summary>
        /// 轉換至指定列舉型別
        /// </summary>
        /// <param name="ByValue">要准備轉換的類型</param>
        public static TEnum ConvertFrom<TEnum>(object ByValue)
        {
            TEnum retValue = default(TEnum);

            if (ByValue == default(object))
            {
                var exception = new ArgumentNullException("ByValue");
                throw exception;
            }
            Type enumType = typeof(TEnum);

            if (!enumType.IsEnum)
            {
                string message = null;
                message = "指定的 TEnum 泛型參數不是列舉型別";
                var exception = new InvalidOperationException(message);
            }
            try
            {
                // Parsed the same way as in the Type overload, then unboxed to TEnum. Failures are
                // wrapped in InvalidCastException in the same way.
                retValue = (TEnum)Enum.Parse(enumType, ByValue.ToString());
            }
            catch (Exception ex)
            {
                string message = null;
                message = "值 " + ByValue.ToString() + " 未定義在 " + enumType.FullName + " 列舉型別中";
                var exception = new InvalidCastException(message, ex);
                throw exception;
            }

            return retValue;
        }
    }
}
