using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// App會員註冊狀態碼
    /// </summary>
    public enum AppRegisterHandleStatus
    {
        /// <summary>
        /// 成功
        /// </summary>
        [Description("成功")]
        Success = 0,

        /// <summary>
        /// 電子郵件必須要有值
        /// </summary>
        [Description("電子郵件必須要有值")]
        EmailNullOrEmpty = 1,

        /// <summary>
        /// 密碼必須要有值
        /// </summary>
        [Description("密碼必須要有值")]
        PasswordNullOrEmpty = 2,

        /// <summary>
        /// 密碼不符合規則。
        /// </summary>
        [Description("密碼不符合規則")]
        PasscodeRuleError = 3,

        /// <summary>
        /// 此帳號已經存在
        /// </summary>
        [Description("此帳號已經存在")]
        Registered = 4,

        /// <summary>
        /// 平台識別碼為空
        /// </summary>
        [Description("平台識別碼為空")]
        TokenNullOrEmpty = 5,

        /// <summary>
        /// 發生未知錯誤
        /// </summary>
        [Description("發生未知錯誤")]
        UnknowError = 99,

        /// <summary>
        /// 成功 (the app's name for Success)
        /// </summary>
        [Description("成功")]
        Successful = Success
    }
}
