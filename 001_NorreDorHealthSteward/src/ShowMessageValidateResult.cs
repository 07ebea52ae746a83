/*
 * Results of checking an account or an identity number, coded 0 to 7 with Description labels. Many
 * later names reuse the earlier numbers.
 */
namespace NorreDor.HealthSteward
{
    using System.ComponentModel;

    public enum ShowMessageValidateResult
    {
        /// <summary>
        /// UnKnownError is the only member without a Description, and as 0 it is also what an
        /// unassigned value holds.
        /// </summary>
        UnKnownError = 0 // 未知錯誤
        ,
        [Description("驗証成功")]
        OK = 1 // 驗証成功
        ,
        [Description("查無此帳號")]
        NoAccount = 2 // 查無Account
        ,
        [Description("查無此帳號資料")]
        NoAccountData = 3 // 查無AccountData
        ,
        [Description("該身份證已綁定")]
        HasBinding = 4 // 已有身份證(該身份證已有人綁定)
        ,
        [Description("授權失敗")]
        AuthFail = 5 // 授權失敗
        ,
        [Description("身份證不相符")]
        DifferentIdNo = 6,

        /// <summary>
        /// The app's names for the results above.
        /// </summary>
        [Description("驗証成功")]
        Success = OK,
        /// <summary>
        /// Two aliases share each of the numbers 2, 3, 4 and 5. Reading a name back from a stored
        /// number gives any one of them, not always the name that was written.
        /// </summary>
        [Description("查無此帳號")]
        NoFoundAccount = NoAccount,
        [Description("查無此帳號")]
        AccountNotFound = NoAccount,
        [Description("查無此帳號資料")]
        NoFoundMemberData = NoAccountData,
        [Description("查無此帳號資料")]
        ProfileNotFound = NoAccountData,
        [Description("該身份證已綁定")]
        IdNoExisting = HasBinding,
        [Description("該身份證已綁定")]
        CardAlreadySet = HasBinding,
        [Description("授權失敗")]
        ConfirmedFailed = AuthFail,
        [Description("授權失敗")]
        VerificationCodeNotFound = AuthFail,
        /// <summary>
        /// 認證碼已過期
        /// </summary>
        [Description("認證碼已過期")]
        Expired = 7,
        [Description("認證碼已過期")]
        VerificationCodeNotVaild = Expired
    }
}
