/*
 * Attaches display text and a description, each tagged with a Language, to enum members, and finds
 * them again from an enum value at run time. AllowMultiple lets one member carry several of these
 * attributes, for example one per language. The static lookups take the value's type, find the
 * public field named by the value's ToString, read that field's EnumMemberInfoAttribute instances
 * and filter them by Language. GetThisAttribute returns the first match, and GetThisAttributes
 * returns every match. Attributes placed on the enum type itself are not read by these lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace DralaTix
{
    /// <summary>
    /// 提供做為特殊化列舉型別成員解說的資訊
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public sealed class EnumMemberInfoAttribute : Attribute
    {
        /// <summary>
        /// 建構式
        /// </summary>
        [Obsolete("請改用 Public Sub New(ByVal ByDescription As String, ByVal ByDisplay As String, ByVal ByLanguage As DralaTix.Language) 建構式")]
        public EnumMemberInfoAttribute(String ByDescription, String ByDisplay, Object ByMemberValue, Language ByLanguage)
        {
            // Initialize runs first so that any field a constructor does not assign keeps its
            // default: empty strings and Language.Default.
            this.Initialize();
            this._Description = ByDescription;
            this._Display = ByDisplay;
            this._MemberValue = ByMemberValue;
            this._Language = ByLanguage;
        }

        /// <summary>
        /// 建構式
        /// </summary>
        [Obsolete("請改用 Public Sub New(ByVal ByDescription As String, ByVal ByDisplay As String) 建構式")]
        public EnumMemberInfoAttribute(String ByDescription, String ByDisplay, Object ByMemberValue)
        {
            this.Initialize();
            this._Description = ByDescription;
            this._Display = ByDisplay;
            this._MemberValue = ByMemberValue;
        }

        /// <summary>
        /// 建構式
        /// </summary>
        public EnumMemberInfoAttribute(String ByDescription, String ByDisplay, Language ByLanguage)
        {
            this.Initialize();
            this._Description = ByDescription;
            this._Display = ByDisplay;
            this._Language = ByLanguage;
        }

        /// <summary>
        /// 建構式
        /// </summary>
        public EnumMemberInfoAttribute(String ByDescription, String ByDisplay)
        {
            this.Initialize();
            this._Description = ByDescription;
            this._Display = ByDisplay;
        }

        /// <summary>
        /// 建構式
        /// </summary>
        public EnumMemberInfoAttribute(String ByDisplay, Language ByLanguage)
        {
            // With only display text given, Description is set to the same string, so both
            // properties return it.
            this.Initialize();
            this._Description = ByDisplay;
            this._Display = ByDisplay;
            this._Language = ByLanguage;
        }

        /// <summary>
        /// 建構式
        /// </summary>
        public EnumMemberInfoAttribute(String ByDisplay)
        {
            this.Initialize();
            this._Description = ByDisplay;
            this._Display = ByDisplay;
        }

        /// <summary>
        /// 初始化屬性的初始值
        /// </summary>
        private void Initialize()
        {
            this._Description = String.Empty;
            this._Display = String.Empty;
            this._Language = Language.Default;
        }

        private String _Description;
        private String _Display;
        private Object _MemberValue;
        private Language _Language;

        /// <summary>
        /// Overloads without a language match only attributes whose Language is Language.Default.
        /// An attribute declared with any other Language is not found by them.
        /// </summary>
        public static EnumMemberInfoAttribute GetThisAttribute(Object ByEnumMember)
        {
            return EnumMemberInfoAttribute.GetThisAttributeInternal(ByEnumMember, Language.Default);
        }

        public static EnumMemberInfoAttribute GetThisAttribute(Object ByEnumMember, Language ByLanguage)
        {
            return EnumMemberInfoAttribute.GetThisAttributeInternal(ByEnumMember, ByLanguage);
        }

        /// <summary>
        /// TEnum has no constraint and is boxed into Object. A non-enum type argument compiles, but
        /// the call throws InvalidOperationException at run time.
        /// </summary>
        public static EnumMemberInfoAttribute GetThisAttribute<TEnum>(TEnum ByEnumMember)
        {
            return EnumMemberInfoAttribute.GetThisAttributeInternal(ByEnumMember, Language.Default);
        }

        public static EnumMemberInfoAttribute GetThisAttribute<TEnum>(TEnum ByEnumMember, Language ByLanguage)
        {
            return EnumMemberInfoAttribute.GetThisAttributeInternal(ByEnumMember, ByLanguage);
        }

        private static EnumMemberInfoAttribute GetThisAttributeInternal(Object ByEnumMember, Language ByLanguage)
        {
            if (ByEnumMember == null)
            {
                ArgumentNullException Exc = new ArgumentNullException("ByEnumMember");
                throw Exc;
            }

            Type tType = ByEnumMember.GetType();

            if (!tType.IsEnum)
            {
                String ErrorMessageText = @"指定參數 ByEnumMember 不是列舉型別";
                InvalidOperationException Exc = new InvalidOperationException(ErrorMessageText);
                throw Exc;
            }

            // The field is looked up by the value's name. A value with no single member name, such
            // as a flags combination that ToString renders as "A, B" or an undefined number
            // rendered as digits, finds no field, so null is returned.
            FieldInfo fi = tType.GetField(ByEnumMember.ToString(), BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.GetField);

            if (fi == null)
            {
                return null;
            }

            // The false argument and the field target mean only attributes declared directly on
            // this member are searched.
            Object[] Atrs = fi.GetCustomAttributes(typeof(EnumMemberInfoAttribute), false);

            if (Atrs.Length == 0)
            {
                return null;
            }

            //回傳第一個 Language 屬性值與參數相符的 Attribute，若都不相符則回傳 Null
            foreach (EnumMemberInfoAttribute Atr in Atrs)
            {
                // When several attributes share the language, the one returned is whichever
                // reflection lists first.
                if (Atr.Language == ByLanguage)
                {
                    return Atr;
                }
            }
            return null;
        }

        public static EnumMemberInfoAttribute[] GetThisAttributes(Object ByEnumMember)
        {
            return EnumMemberInfoAttribute.GetThisAttributesInternal(ByEnumMember, Language.Default);
        }

        public static EnumMemberInfoAttribute[] GetThisAttributes(Object ByEnumMember, Language ByLanguage)
        {
            return EnumMemberInfoAttribute.GetThisAttributesInternal(ByEnumMember, ByLanguage);
        }

        public static EnumMemberInfoAttribute[] GetThisAttributes<TEnum>(TEnum ByEnumMember)
        {
            return EnumMemberInfoAttribute.GetThisAttributesInternal(ByEnumMember, Language.Default);
        }

        public static EnumMemberInfoAttribute[] GetThisAttributes<TEnum>(TEnum ByEnumMember, Language ByLanguage)
        {
            return EnumMemberInfoAttribute.GetThisAttributesInternal(ByEnumMember, ByLanguage);
        }

        /// <summary>
        /// Return shapes differ by case. The method returns null when the field is not found or
        /// carries no attributes. It returns an empty array when attributes exist but none has the
        /// requested Language.
        /// </summary>
        private static EnumMemberInfoAttribute[] GetThisAttributesInternal(Object ByEnumMember, Language ByLanguage)
        {
            Type tType = ByEnumMember.GetType();

            if (!tType.IsEnum)
            {
                String ErrorMessageText = @"指定的泛型參數不是列舉型別";
                InvalidOperationException Exc = new InvalidOperationException(ErrorMessageText);
                throw Exc;
            }

            FieldInfo fi = tType.GetField(ByEnumMember.ToString(), BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.GetField);

            if (fi == null)
            {
                return null;
            }

            Object[] Atrs = fi.GetCustomAttributes(typeof(EnumMemberInfoAttribute), false);

            if (Atrs.Length == 0)
            {
                return null;
            }

            // The list collects every attribute with the matching language, so one language can
            // yield several entries.
            List<EnumMemberInfoAttribute> ReturnValue = new List<EnumMemberInfoAttribute>();

            foreach (EnumMemberInfoAttribute Atr in Atrs)
            {
                if (Atr.Language == ByLanguage)
                {
                    ReturnValue.Add(Atr);
                }
            }

            return ReturnValue.ToArray();
        }

        /// <summary>
        /// 回傳顯示文字與語言
        /// </summary>
        public override string ToString()
        {
            // The result is the display text, a comma, then the Language value's own ToString.
            // Description is not included.
            return this._Display + "," + this._Language.ToString();
        }

        #region 屬性集合
        public String Description
        {
            get
            {
                return this._Description;
            }
        }

        public String Display
        {
            get
            {
                return this._Display;
            }
        }

        public Language Language
        {
            get
            {
                return this._Language;
            }
        }
        #endregion
    }
}
