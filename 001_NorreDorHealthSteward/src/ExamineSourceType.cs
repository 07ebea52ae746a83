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
        Meter = 6,

        /// <summary>
        /// The app's names for a reading added by hand (MemberInput) and read from a Bluetooth meter
        /// (MemberMeter).
        /// </summary>
        Manual = MemberInput,
        Create = MemberInput,
        RecordManuallyAdd = MemberInput,
        Bluetooth = MemberMeter,
        /// <summary>
        /// 會員手動修改
        /// </summary>
        ManualModify = 7,
        Update = ManualModify,
        RecordManuallyModify = ManualModify,
        /// <summary>
        /// 門診
        /// </summary>
        Outpatient = 8,
        /// <summary>
        /// 表單手動輸入
        /// </summary>
        FormDetail_Manual = 9
    }
}
