/*
 * Holds the object being validated and the property under check, reads property values by
 * reflection, and resolves a readable name from DisplayNameAttribute on the instance's runtime
 * type or, failing that, its interfaces. ValidationResult carries the overall pass flag and a map
 * from property name to failure messages. It is built only inside this assembly and read back by
 * property name. Values are read from the instance on every access, so they reflect its current
 * state rather than a snapshot.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace DralaTix.Validation
{
    /// <summary>
    ///  驗證內容類別
    /// </summary>
    public class ValidationContext
    {
        private object _Instance;
        private Type _Type;
        private PropertyInfo _Property;

        /// <summary>
        ///  驗證的型別
        /// </summary>
        public Type Type { get => _Type; }

        /// <summary>
        /// 正在驗證的屬性資訊
        /// </summary>
        public PropertyInfo Property { get => _Property; }

        /// <summary>
        /// 正在驗證的屬性值
        /// </summary>
        public object Value { get => GetValue(_Property); }

        /// <summary>
        /// 原本的實體
        /// </summary>
        public object Instance { get => _Instance; }

        /// <summary>
        ///  建構子
        /// </summary>
        /// <param name="ByInstance">實體</param>
        /// <param name="ByProperty">屬性</param>
        public ValidationContext(object ByInstance, PropertyInfo ByProperty)
        {
            this._Instance = ByInstance;
            // The runtime type, not the declared one, is kept, so later name lookups see
            // properties of the concrete class; a null instance fails here because GetType is
            // called on it.
            this._Type = ByInstance.GetType();
            this._Property = ByProperty;
        }

        /// <summary>
        /// 透過屬性取得該屬性的實體值
        /// </summary>
        /// <param name="ByProperty">屬性</param>
        /// <returns></returns>
        public object GetValue(PropertyInfo ByProperty)
        {
            // The null index argument means only non-indexed properties can be read; the getter
            // runs again on each call, including every read of Value.
            return ByProperty.GetValue(this._Instance, null);
        }

        /// <summary>
        /// 透過屬性名稱取得該屬性的實體值
        /// </summary>
        /// <param name="ByPropertyName"></param>
        /// <returns></returns>
        public object GetValue(string ByPropertyName)
        {
            // The lookup is by exact, case-sensitive public property name on the runtime type, so
            // a property declared only on an interface is not found here.
            var _Property = this._Type.GetProperty(ByPropertyName);

            if (_Property == null)
                throw new InvalidOperationException($"找不到名稱為 {ByPropertyName} 的屬性資訊");

            return GetValue(_Property);
        }

        /// <summary>
        /// 取得幾個屬性相關特性的值，依序為 (1)正在驗證的屬性的顯示名稱 (2)該屬性所屬的型別的顯示名稱 (3)若前兩者皆無，則直接回傳屬性名稱
        /// </summary>
        /// <param name="Inherit">設定是否使用繼承來搜尋特性</param>
        /// <returns></returns>
        public string GetDisplayName(bool Inherit = true)
        {
            return GetDisplayName(this._Property.Name, Inherit);
        }

        /// <summary>
        /// 取得幾個屬性相關特性的值，依序為 (1)指定的屬性的顯示名稱 (2)該屬性所屬的型別的顯示名稱 (3)若前兩者皆無，則直接回傳屬性名稱
        /// </summary>
        /// <param name="ByPropertyName">指定的屬性名稱</param>
        /// <param name="Inherit">設定是否使用繼承來搜尋特性</param>
        /// <returns></returns>
        public string GetDisplayName(string ByPropertyName, bool Inherit = true)
        {
            // The plain property name is the fallback when no attribute is found.
            string _Result = ByPropertyName;

            // Returns the first DisplayNameAttribute on the named property of the given type, or
            // null when that type has no such property or the property has no such attribute.
            Func<Type, System.ComponentModel.DisplayNameAttribute> SearchProperty = byType =>
            {
                System.ComponentModel.DisplayNameAttribute _Attribute = null;

                var _Property = byType.GetProperty(ByPropertyName);

                if (_Property != null)
                {
                    var _Attributes = _Property.GetCustomAttributes(Inherit);

                    if (_Attributes != null && _Attributes.Length > 0)
                        _Attribute = _Attributes.Where(x => x is System.ComponentModel.DisplayNameAttribute)
                                                .Select(x => x as System.ComponentModel.DisplayNameAttribute)
                                                .FirstOrDefault();
                }

                return _Attribute;
            };

            // The concrete type wins. For example, for a class implementing IOrder whose Amount
            // property has no attribute, while IOrder.Amount carries DisplayName("Total"), the
            // class search yields null, the interface loop yields "Total", and with neither the
            // result is "Amount".
            System.ComponentModel.DisplayNameAttribute _FinalAttribute = SearchProperty(this._Type);

            if (_FinalAttribute == null)
            {
                var _Interfaces = _Type.GetInterfaces();

                // The first interface that supplies an attribute wins. GetInterfaces has no
                // guaranteed order, so conflicting attributes on two interfaces may resolve either
                // way.
                foreach (var _Interface in _Interfaces)
                {
                    _FinalAttribute = SearchProperty(_Interface);
                    if (_FinalAttribute != null) break;
                }
            }

            if (_FinalAttribute != null)
                _Result = _FinalAttribute.DisplayName;

            return _Result;
        }
    }

    /// <summary>
    /// 驗證後的結果
    /// </summary>
    [DebuggerDisplay("{_DebuggerDisplay}")]
    public class ValidationResult
    {
        private bool _Valid;
        /// <summary>
        /// The keys are property names and the values are their failure messages; the map passed to
        /// the constructor is stored as given.
        /// </summary>
        private Dictionary<string, List<string>> _PropertyFailureMessages;

        #region Property 

        /// <summary>
        /// 是否合法
        /// </summary>
        public bool Valid { get => this._Valid; }

        /// <summary>
        /// 有哪些驗證失敗的屬性
        /// </summary>
        public string[] FailureProperties { get => _PropertyFailureMessages.Keys.ToArray(); }

        #endregion

        /// <summary>
        /// 驗證後的結果
        /// </summary>
        /// <param name="IsValid">是否驗證成功</param>
        /// <param name="ByPropertyFailureMessages">失敗的訊息</param>
        internal ValidationResult(bool IsValid
                                , Dictionary<string, List<string>> ByPropertyFailureMessages)
        {
            this._Valid = IsValid;
            this._PropertyFailureMessages = ByPropertyFailureMessages;
        }

        /// <summary>
        /// Shown in the debugger, for example "Failure(Name,Age)" when those two keys are present.
        /// </summary>
        private string _DebuggerDisplay
        {
            get
            {
                if (_Valid)
                    return "Success";
                else
                    return $"Failure({string.Join(",", this.FailureProperties)})";
            }
        }

        /// <summary>
        /// 取得哪個屬性驗證失敗、驗證失敗原因的解釋
        /// </summary>
        /// <param name="ByPropertyName"></param>
        /// <returns></returns>
        public string[] GetFailureMessages(string ByPropertyName)
        {
            // A linear scan with case-sensitive ordinal string comparison, so "name" does not
            // match "Name".
            foreach (var _Pair in this._PropertyFailureMessages)
            {
                if (_Pair.Key.Equals(ByPropertyName))
                    return _Pair.Value.ToArray();
            }

            // Null rather than an empty array signals that the property has no entry, so callers
            // must check for null.
            return null;
        }
    }
}
