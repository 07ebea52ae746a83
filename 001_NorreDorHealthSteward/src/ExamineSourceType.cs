namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 健檢項目來源類型
    /// </summary>
    public enum ExamineSourceType
    {
        /// <summary>
        /// None
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 會員手動輸入
        /// </summary>
        MemberInput = 1,

        /// <summary>
        /// 會員裝置輸入
        /// </summary>
        MemberMeter = 2,

        /// <summary>
        /// 機構手動輸入
        /// </summary>
        OrganizationInput = 3,

        /// <summary>
        /// 機構裝置輸入
        /// </summary>
        OrganizationMeter = 4,

        /// <summary>
        /// 照護圈手動輸入
        /// </summary>
        CareCircleInput = 5,

        /// <summary>
        /// 量測儀器
        /// </summary>
        Meter = 6
    }
}
