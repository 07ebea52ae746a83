namespace NorreDor.HealthSteward
{
    using System.ComponentModel;

    /// <summary>
    /// UnKnownError is 0, so an unset result reads as an unknown error rather than OK.
    /// </summary>
    public enum ShowMessageValidateResult
    {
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
        DifferentIdNo = 6
    }
}
