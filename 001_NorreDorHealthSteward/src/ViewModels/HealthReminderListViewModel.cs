using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    ///健康提醒列表檢視模型
    /// </summary>
    public class HealthReminderListViewModel
    {
        /// <summary>
        ///會員流水號
        /// </summary>
        public long MemberSeq { get; set; }
        /// <summary>
        ///會員Rowid
        /// </summary>
        public string MemberRowId { get; set; }
        /// <summary>
        ///健康提醒主檔流水號
        /// </summary>
        public long AlarmSeq { get; set; }
        /// <summary>
        ///會員姓名
        /// </summary>
        public string MemberName { get; set; }
        /// <summary>
        ///會員年紀
        /// </summary>
        public int MemberOld { get; set; }
        /// <summary>
        ///會員來自場域
        /// </summary>
        public string MemberOrg { get; set; }
        /// <summary>
        ///提醒類型: vital-生理量測提醒;medication:用藥提醒;visit:訪視提醒;exam:異常檢查提醒;diet:飲食提醒
        /// </summary>
        public string ReminderType { get; set; }
        /// <summary>
        ///提醒等級: A-特急件;B-急件;C:一般;D:以完成(未關注)
        /// </summary>
        public string ReminderLevel { get; set; }
        /// <summary>
        ///提醒事項
        /// </summary>
        public string ReminderContent { get; set; }
        /// <summary>
        ///檢查類別: 1:身體測量;2:病人自填;3:實驗室檢查結果
        /// </summary>
        public int ExamineType { get; set; }
        /// <summary>
        ///測量種類 (BP:血壓；BGT：血糖；BMI：BMI; HT：身高; WT：體重）
        /// </summary>
        public string MeasureType { get; set; }
        /// <summary>
        ///量測提醒的說明，vital: 量測值; medication: 用藥紀錄; visit:訪視紀錄; exam: 檢驗報告
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        ///出生日期
        /// </summary>
        public DateTime? Birthday { get; set; }
        /// <summary>
        ///圖檔ROWID
        /// </summary>
        public string ProfilePicture { get; set; }
        /// <summary>
        /// 帳號母檔流水號
        /// </summary>
        public long? AccountMasterSeq { get; set; }
    }
}
