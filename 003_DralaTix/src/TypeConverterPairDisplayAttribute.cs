/*
 * A sealed PairDisplayAttribute that builds its template through the base constructors and adds
 * its own lookup, which finds only this attribute type on an enum member. Its static
 * GetThisAttribute methods hide the base ones. Calling them through this class returns this type,
 * while calling them through PairDisplayAttribute still reaches the base lookup. The base lookup
 * also returns this attribute, because its type filter matches subclasses.
 */
using System;
using System.Reflection;

namespace DralaTix
{
    /// <summary>
    /// 用以描述 Key-Value 顯示於某控制項上的格式。
    /// 相較 PairDisplayAttribute ，它更適合用於實作 System.ComponentModel.TypeConverter 的方式。
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class TypeConverterPairDisplayAttribute : PairDisplayAttribute
    {
        /// <summary>
        /// 初始化 TypeConverterPairDisplayAttribute 的新執行個體。
        /// <param name="ByPairDisplayMode">設定顯示 Pair 的內建格式</param>
        /// </summary>
        public TypeConverterPairDisplayAttribute(PairDisplayMode ByPairDisplayMode)
            : base(ByPairDisplayMode)
        {
            this.Initialize();
        }

        /// <summary>
        /// 初始化 TypeConverterPairDisplayAttribute 的新執行個體。
        /// <param name="ByPairDisplayFormat">設定顯示 Pair 的格式</param>
        /// </summary>
        public TypeConverterPairDisplayAttribute(String ByPairDisplayFormat)
            : base(ByPairDisplayFormat)
        {
            this.Initialize();
        }

        /// <summary>
        /// 起始化
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// 取得指定的列舉型別定義的 TypeConverterPairDisplayAttribute 。
        /// </summary>
        /// <param name="ByEnumMember">列舉型別的值/名稱。</param>
        /// <returns>TypeConverterPairDisplayAttribute 的實作。</returns>
        new public static TypeConverterPairDisplayAttribute GetThisAttribute(Object ByEnumMember)
        {
            // Calls this class's own private lookup; the base's private method of the same name is
            // not reachable from here.
            return GetThisAttributeInternal(ByEnumMember);
        }

        /// <summary>
        /// 取得指定的列舉型別定義的 TypeConverterPairDisplayAttribute 。
        /// </summary>
        /// <typeparam name="TEnum">列舉型別</typeparam>
        /// <param name="ByEnumMember">列舉型別的值/名稱。</param>
        /// <returns>TypeConverterPairDisplayAttribute 的實作。</returns>
        new public static TypeConverterPairDisplayAttribute GetThisAttribute<TEnum>(TEnum ByEnumMember)
        {
            // Boxes the value into the same lookup. A non-enum TEnum passes compilation and is
            // rejected at run time.
            return GetThisAttributeInternal(ByEnumMember);
        }

        private static TypeConverterPairDisplayAttribute GetThisAttributeInternal(Object ByEnumMember)
        {
            if (ByEnumMember == null)
            {
                ArgumentNullException AArgumentNullException = new ArgumentNullException("ByEnumMember");
                throw AArgumentNullException;
            }

            Type ByEnumMemberType = ByEnumMember.GetType();
            // As in the base lookup, only a runtime enum type is accepted; anything else throws
            // InvalidOperationException.
            if (!ByEnumMemberType.IsEnum)
            {
                String AMessage = "指定參數 ByEnumMember 不是列舉型別";
                InvalidOperationException AInvalidOperationException = new InvalidOperationException(AMessage);
                throw AInvalidOperationException;
            }

            FieldInfo AFieldInfo = ByEnumMemberType.GetField(
                ByEnumMember.ToString(),
                BindingFlags.Public |
                BindingFlags.Static |
                BindingFlags.GetField |
                BindingFlags.Instance
                );

            // Filtering on this type means a member carrying only a plain PairDisplayAttribute
            // yields null here, although the base lookup would find it.
            Object[] LAttributeObjects = AFieldInfo.GetCustomAttributes(typeof(TypeConverterPairDisplayAttribute), false);
            if (LAttributeObjects.Length == 0) return null;
            return (TypeConverterPairDisplayAttribute)LAttributeObjects[0];
        }

        /// <summary>
        /// Returns the string format that describes the string of Key-Value
        /// </summary>
        /// <returns>String</returns>
        public override String ToString()
        {
            // Returns the same template string as the base ToString.
            return this.PairDisplayFormat;
        }
    }
}
