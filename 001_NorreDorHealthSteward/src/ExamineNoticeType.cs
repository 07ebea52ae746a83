namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 待辦提醒結果
    /// </summary>
    public enum ExamineNoticeType
    {
        /// <summary>
        /// None
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 異常未處理
        /// </summary>
        ExamineAbnormal = 1,

        /// <summary>
        /// 個案未填寫檢驗值
        /// </summary>
        CaseFlag = 2,

        /// <summary>
        /// 預防保健
        /// </summary>
        HealthCare = 3,

        /// <summary>
        /// 疫苗
        /// </summary>
        Vaccination = 4,


        /// <summary>
        /// 尚未量測資料
        /// </summary>
        ExamineNoRecord = 5
    }
}
