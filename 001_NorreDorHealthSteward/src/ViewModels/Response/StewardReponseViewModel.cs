namespace NorreDor.HealthSteward.ViewModels.Response
{
    /// <summary>
    /// Steward回應的ViewModel
    /// </summary>
    public class StewardReponseViewModel
    {
        /// <summary>
        /// Code values are strings, not numbers: "0000" means the identity check passed.
        /// </summary>
        public string AuthID { get; set; }
        /// <summary>
        /// 驗證碼，0000:身份認證通過；0001:遺失參數；0003:重複登入驗證
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 訊息
        /// </summary>
        public string Message { get; set; }
    }
}
