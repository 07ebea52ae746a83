namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 確認會員資格檢視模型
    /// </summary>
    public class CheckMemberDataViewModel
    {
        /// <summary>
        /// 是否遠距會員
        /// </summary>
        public bool IsMember { get; set; }
        /// <summary>
        /// 契約開始時間
        /// </summary>
        public string ContractStartDay { get; set; }
        /// <summary>
        /// 契約結束時間
        /// </summary>
        public string ContractEndDay { get; set; }
        /// <summary>
        /// 資料是否切換
        /// </summary>
        public bool? IsSwitchData { get; set; }
    }
}
