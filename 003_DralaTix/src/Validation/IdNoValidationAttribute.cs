/*
 * Runs the inherited required check, then checks the text with Validates.CheckIdNo, adding one
 * common message for any result other than IsValid.
 */
using System;
using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// 身分證號碼驗證屬性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class IdNoValidationAttribute : RequiredValidationAttribute
    {
        #region 方法
        /// <summary>
        /// 初始化身分證號碼驗證屬性
        /// </summary>
        public IdNoValidationAttribute()
        {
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
            // The base check gets the caller's AppendFailureMessage, so when it fails, its own
            // message is the only one added and this method returns false at the end.
            Boolean IsValid = base.Validate(ByContext, ByFailureMessages, AppendFailureMessage);

            if(IsValid)
            {
                String IdNo = ByContext.Value.ToString();

                // Empty text passes only when AllowEmpty is set; otherwise it goes on to CheckIdNo
                // like any other text.
                if(String.IsNullOrEmpty(IdNo))
                {
                    if (AllowEmpty)
                    {
                        return true;
                    }
                }

                IdNoValidateResult ValidateResult = Validates.CheckIdNo(IdNo);

                switch (ValidateResult)
                {
                    case IdNoValidateResult.IsValid:
                        return true;

                    // Every failing result, and any value not listed, shares one message, so the
                    // specific reason is not reported.
                    case IdNoValidateResult.InvalidLength:
                    case IdNoValidateResult.InvalidHeader:
                    case IdNoValidateResult.IncludeInvalidSpecialWord:
                    case IdNoValidateResult.InvalidGender:
                    case IdNoValidateResult.InvalidCheckDigit:
                    default:
                        if(AppendFailureMessage)
                        {
                            ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 不是有效的身分證字號"));
                        }
                        return false;
                }
            }

            return false;
        }
        #endregion
    }
}
