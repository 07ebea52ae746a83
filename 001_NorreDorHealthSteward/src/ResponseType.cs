namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 回應對象
    /// </summary>
    public enum ResponseType
    {
        /// <summary>
        /// All = 3 is Member|Admin, so it behaves as both targets combined.
        /// </summary>
        Member = 1, // 會員
        Admin = 2, // 管理者
        All = 3, // 均可回應

        Doctor = 4, // 醫師
        Pharmacy = 8 // 藥師
    }
}
