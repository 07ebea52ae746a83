using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 關懷評估資料檢視模型
    /// </summary>
    public class EvaluationDataViewModel
    {
        /// <summary>
        /// 關懷紀錄 Rowid
        /// </summary>
        public string RowId { get; set; }
        /// <summary>
        /// 訪視 Rowid
        /// </summary>
        public string VisitRowId { get; set; }
        /// <summary>
        /// 關懷評估表會員基本資料表 RowId
        /// </summary>
        public string MemberRowId { get; set; }
        /// <summary>
        /// 同住狀態
        /// </summary>
        public FamilyStatus FamilySituation { get; set; }
        /// <summary>
        /// 婚姻狀態
        /// </summary>
        public MarriageStatus MarriageSituation { get; set; }
        /// <summary>
        /// 教育程度
        /// </summary>
        public EducationStatus EducationLevel { get; set; }
        /// <summary>
        /// 是否有宗教信仰
        /// </summary>
        public FaithStatus Faith { get; set; }
        /// <summary>
        /// 與聯絡人關係
        /// </summary>
        public Relationship Relationship { get; set; }
        /// <summary>
        /// 回診狀態
        /// </summary>
        public ReturnClinicStatus ClinicSituation { get; set; }
        /// <summary>
        /// 非例行性就診
        /// </summary>
        public NonRoutineClinic TreatTypeOfYear { get; set; }
        /// <summary>
        /// 回診次數
        /// </summary>
        public int? TreatTiemsOfYear { get; set; }
        /// <summary>
        /// 用藥數量
        /// </summary>
        public int? MedicationCount { get; set; }
        /// <summary>
        /// 經濟來源
        /// </summary>
        public IncomeSource IncomeSource { get; set; }
        /// <summary>
        /// 訪視記錄檔流水號
        /// </summary>
        public long? VisitRecordSeq { get; set; }
        /// <summary>
        /// 關懷日期
        /// </summary>
        public DateTime CreateDate { get; set; }
    }
}
