/*
 * Accepts a property value only if its text names a member of the given enum type and that member
 * is in a configured list of allowed members. The constructor checks the type and the list and
 * keeps the member names, so a bad setup fails when the attribute is constructed. Validate then
 * matches the value's text against those names, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaTix.Validation
{
    /// <summary>
    /// 列舉配對驗證屬性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class EnumPaireValidationAttribute : ValidationAttributeBase
    {
        #region 欄位
        private Object[] _ValidList;
        private Type _Type;
        private String[] _Names;
        #endregion

        #region 方法
        /// <summary>
        /// 初始化列舉配對驗證屬性
        /// </summary>
        /// <param name="ByEnumType">列舉型別</param>
        /// <param name="ByValidList">有效的列舉清單</param>
        public EnumPaireValidationAttribute(Type ByEnumType, params Object[] ByValidList)
        {
            if(ByEnumType == null)
            {
                throw new ArgumentNullException("ByEnumType", "必須指定列舉型別");
            }

            if(ByEnumType.IsEnum == false)
            {
                throw new ArgumentException("必須指定有效的列舉型別", "ByEnumType");
            }

            _Type = ByEnumType;
            _ValidList = ByValidList;
            // Member names are compared ignoring case throughout this class, using the invariant
            // culture.
            _Names = Enum.GetNames(_Type);

            if (_Names == null || _Names.Length == 0)
            {
                throw new ArgumentException("指定的列舉型別無項目", "ByEnumType");
            }

            // No list, or an empty params list, means every member of the enum is allowed.
            if (_ValidList == null || _ValidList.Length == 0)
            {
                _ValidList = _Names;
            }
            else
            {
                foreach (Object Item in _ValidList)
                {
                    if(Item == null)
                    {
                        throw new ArgumentException("有效的列舉清單內包含無效的列舉項目", "ByValidList");
                    }

                    // Items may be enum values or strings, since only their ToString text is
                    // matched to a member name; for example, "red" matches a member Red. An item
                    // that matches no member throws InvalidCastException.
                    Boolean IsValidItem = _Names.Any(x => x.Equals(Item.ToString(), StringComparison.InvariantCultureIgnoreCase));

                    if(IsValidItem == false)
                    {
                        throw new InvalidCastException(Item.ToString() + " 是無效的列舉項目");
                    }
                }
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
            // A null value fails without adding any message.
            if(ByContext.Value == null)
            {
                return false;
            }

            StringComparison StringComparison = StringComparison.InvariantCultureIgnoreCase;
            // The value is matched by its text, so an enum value is found by its name, while a
            // plain number such as 1 is not a member name and fails.
            String Text = ByContext.Value.ToString();

            // 判斷是否為指定的 Enum 資料型別物件
            if (!_Names.Any(x => x.Equals(Text, StringComparison)))
            {
                // 不是有效的項目
                ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 不是有效的項目"));
                return false;
            }
            else
            {
                // The text is a member name, so it passes only if it also matches the text of an
                // allowed item.
                if (_ValidList.Any(x => x.ToString().Equals(Text, StringComparison)))
                {
                    return true;
                }
                else
                {
                    // 檢查列舉項目的描述文字是否存在有效的列舉內
                    List<String> DescriptionList = new List<String>();

                    foreach (Object Item in _ValidList)
                    {
                        if (Item == null)
                        {
                            continue;
                        }

                        String Name = Item.ToString();
                        // Each allowed item is parsed back to its enum member so the message can
                        // list its DescriptionAttribute text, or its name when it has none.
                        Enum ValidEnum = (Enum)Enum.Parse(_Type, Name, true);

                        System.ComponentModel.DescriptionAttribute DescriptionAttribute = Enums.GetAttribute<System.ComponentModel.DescriptionAttribute>(ValidEnum);
                        if (DescriptionAttribute == null)
                        {
                            DescriptionList.Add(Name);
                        }
                        else
                        {
                            DescriptionList.Add(DescriptionAttribute.Description);
                        }
                    }

                    if (AppendFailureMessage)
                    {
                        ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 沒有在 (" + String.Join(", ", DescriptionList) + ") 內"));
                    }
                    return false;
                }
            }
        }
        #endregion
    }
}
