namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 連結的資料識別來源類型
    /// </summary>
    /// 說明：要連結的資料的識別來源類型
    public enum LinkRowIdSourceType
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 機構關懷圈會員
        /// </summary>
        HospitalMember = 1,

        /// <summary>
        /// 機構帳戶主檔
        /// </summary>
        AccountMaster = 2,

        /// <summary>
        /// 照護圈: the care circle links by the account's row id (the app's name for AccountMaster).
        /// </summary>
        CareCircle = AccountMaster
    }
}
