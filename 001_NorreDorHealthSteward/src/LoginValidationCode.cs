namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 登入驗證程序所產生的代碼
    /// </summary>
    public enum LoginValidationCode
    {
        /// <summary>
        /// 驗證成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 驗證失敗
        /// </summary>
        Failure = 1,

        /// <summary>
        /// 帳號與密碼為空字串
        /// </summary>
        AccountAndPasscodeEmpty = 2,

        /// <summary>
        /// 被關閉
        /// </summary>
        AccountDisable = 3,

        /// <summary>
        /// 審核中
        /// </summary>
        AccountUnderReview = 4,

        /// <summary>
        /// 尚未開通
        /// </summary>
        AccountNotActivatedYet = 5,

        /// <summary>
        /// 已過期 
        /// </summary>
        AccountExpired = 6,

        /// <summary>
        /// 首次使用
        /// </summary>
        FirstUse = 7,

        /// <summary>
        /// 任何未知錯誤
        /// </summary>
        UnknowError = 99,

        /// <summary>
        /// The app's names for Success and UnknowError.
        /// </summary>
        Succeed = Success,
        Unknown = UnknowError,
        /// <summary>
        /// 免密碼登入
        /// </summary>
        Passwordless = 8,
        /// <summary>
        /// 密碼已過期
        /// </summary>
        LoginPasswordExpired = 9
    }
}
