namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 用藥來源類型
    /// </summary>
    public enum MedicineType
    {
        /// <summary>
        /// 未指定
        /// </summary>
        None = 0,

        /// <summary>
        /// 會員
        /// </summary>
        Member = 1,

        /// <summary>
        /// 資料庫
        /// </summary>
        Database = 2

    }
}
