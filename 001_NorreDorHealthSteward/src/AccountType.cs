namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 帳號類型
    /// </summary>
    public enum AccountType
    {

        /// <summary>
        /// 未設定
        /// </summary>
        None = 0,

        /// <summary>
        /// 會員
        /// </summary>
        Member = 1,

        /// <summary>
        /// 機構
        /// </summary>
        Organization = 2,

        /// <summary>
        /// 政府單位
        /// </summary>
        Government = 3
    }
}
