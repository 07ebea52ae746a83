/*
 * Describes how a display text and a value are joined into one string, using a template that holds
 * the placeholders {display} and {value}. The template comes either from one of the built-in modes
 * or from a string the caller supplies. Format fills the template in by plain text replacement.
 * The static GetThisAttribute methods use reflection on an enum member's field to find the
 * attribute placed on that one member.
 */
using System;
using System.Reflection;

namespace DralaTix
{
    /// <summary>
    /// 用以描述 Key-Value 顯示於某控制項上的格式。
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class PairDisplayAttribute : Attribute
    {
        /// <summary>
        /// 用以描述顯示的 Pair 格式內容
        /// </summary>
        private String _PairDisplayFormat;

        /// <summary>
        /// 初始化 PairDisplayAttribute 的新執行個體。
        /// <param name="ByPairDisplayMode">設定顯示 Pair 的內建格式</param>
        /// </summary>
        public PairDisplayAttribute(PairDisplayMode ByPairDisplayMode)
        {
            // Each built-in mode maps to a fixed template. For example, DisplayAndWrappedValue
            // with display "Red" and value "1" formats as "Red(1)", and ValueDashDisplay gives
            // "1-Red".
            switch (ByPairDisplayMode)
            {
                case PairDisplayMode.Display:
                    this._PairDisplayFormat = "{display}";
                    break;
                case PairDisplayMode.DisplayAndWrappedValue:
                    this._PairDisplayFormat = "{display}({value})";
                    break;
                case PairDisplayMode.DisplayDashValue:
                    this._PairDisplayFormat = "{display}-{value}";
                    break;
                case PairDisplayMode.Value:
                    this._PairDisplayFormat = "{value}";
                    break;
                case PairDisplayMode.ValueAndWrappedDisplay:
                    this._PairDisplayFormat = "{value}({display})";
                    break;
                case PairDisplayMode.ValueDashDisplay:
                    this._PairDisplayFormat = "{value}-{display}";
                    break;
                case PairDisplayMode.WrappedDisplayAndValue:
                    this._PairDisplayFormat = "({display}){value}";
                    break;
                case PairDisplayMode.WrappedValueAndDisplay:
                    this._PairDisplayFormat = "({value}){display}";
                    break;
            }

            this.Initialize();
        }

        /// <summary>
        /// 初始化 PairDisplayAttribute 的新執行個體。
        /// <param name="ByPairDisplayFormat">設定顯示 Pair 的格式</param>
        /// </summary>
        public PairDisplayAttribute(String ByPairDisplayFormat)
        {
            // A null template becomes empty, so Format then returns an empty string whatever its
            // inputs.
            if (ByPairDisplayFormat == null)
                this._PairDisplayFormat = String.Empty;
            else
                this._PairDisplayFormat = ByPairDisplayFormat;

            this.Initialize();
        }

        /// <summary>
        /// 起始化
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// 取得指定的列舉型別定義的 PairDisplayAttribute 。
        /// </summary>
        /// <param name="ByEnumMember">列舉型別的值/名稱。</param>
        /// <returns>PairDisplayAttribute 的實作。</returns>
        public static PairDisplayAttribute GetThisAttribute(Object ByEnumMember)
        {
            return GetThisAttributeInternal(ByEnumMember);
        }

        /// <summary>
        /// 取得指定的列舉型別定義的 PairDisplayAttribute 。
        /// </summary>
        /// <typeparam name="TEnum">列舉型別</typeparam>
        /// <param name="ByEnumMember">列舉型別的值/名稱。</param>
        /// <returns>PairDisplayAttribute 的實作。</returns>
        public static PairDisplayAttribute GetThisAttribute<TEnum>(TEnum ByEnumMember)
        {
            // The generic overload boxes the value and shares the same lookup. TEnum has no
            // constraint, so a non-enum argument compiles and is rejected only at run time.
            return GetThisAttributeInternal(ByEnumMember);
        }

        private static PairDisplayAttribute GetThisAttributeInternal(Object ByEnumMember)
        {
            if (ByEnumMember == null)
            {
                ArgumentNullException AArgumentNullException = new ArgumentNullException("ByEnumMember");
                throw AArgumentNullException;
            }

            // The check uses the runtime type, so a boxed enum passed as Object is accepted. Any
            // other type throws InvalidOperationException rather than an argument exception.
            Type ByEnumMemberType = ByEnumMember.GetType();
            if (!ByEnumMemberType.IsEnum)
            {
                String AMessage = "指定參數 ByEnumMember 不是列舉型別";
                InvalidOperationException AInvalidOperationException = new InvalidOperationException(AMessage);
                throw AInvalidOperationException;
            }

            // Enum members are public static fields named after the member, so the member's
            // ToString text, for example "Large", is used to find its field.
            FieldInfo AFieldInfo = ByEnumMemberType.GetField(
                ByEnumMember.ToString(),
                BindingFlags.Public |
                BindingFlags.Static |
                BindingFlags.GetField |
                BindingFlags.Instance
                );

            // Inherit is false, but the type filter also matches subclasses, so a
            // TypeConverterPairDisplayAttribute on the member is returned here too. A member with
            // no such attribute yields null.
            Object[] LAttributeObjects = AFieldInfo.GetCustomAttributes(typeof(PairDisplayAttribute), false);
            if (LAttributeObjects.Length == 0) return null;
            return (PairDisplayAttribute)LAttributeObjects[0];
        }

        /// <summary>
        /// 依據目前顯示內容格式格式化 Display 與 Value
        /// </summary>
        /// <param name="ByDisplay">顯示文字</param>
        /// <param name="ByValue">數值文字</param>
        /// <returns></returns>
        public String Format(String ByDisplay, String ByValue)
        {
            // Null inputs are treated as empty text. For example, a null display with the template
            // "{display}-{value}" and value "1" gives "-1".
            String ADisplay = ByDisplay == null ? String.Empty : ByDisplay;
            String AValue = ByValue == null ? String.Empty : ByValue;

            // Placeholders are replaced in order, {display} first. A display text that itself
            // contains {value} is therefore also filled with the value in the second pass.
            return _PairDisplayFormat.Replace("{display}", ADisplay)
                .Replace("{value}", AValue);
        }

        /// <summary>
        /// Returns the string format that describes the string of Key-Value
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // Returns the raw template with its placeholders, not a formatted pair.
            return this._PairDisplayFormat;
        }

        /// <summary>
        /// 取得目前物件的顯示內容格式。
        /// </summary>
        public String PairDisplayFormat
        {
            get
            {
                return this._PairDisplayFormat;
            }
        }
    }
}
