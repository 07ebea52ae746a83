namespace NorreDor.HealthSteward.ViewModels.Request
{
    /// <summary>
    /// Steward請求的ViewModel
    /// </summary>
    public class StewardRequestViewModel
    {
        /// <summary>
        /// 呼叫的程式名稱
        /// </summary>
        public string Caller { get; set; }
        /// <summary>
        /// 會員登入App時識別碼
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 會員身份證號
        /// </summary>
        public string IdentityID { get; set; }
    }
}
