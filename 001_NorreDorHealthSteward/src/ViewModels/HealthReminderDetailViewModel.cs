using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    ///健康提醒明細檢視模型
    /// </summary>
    public class HealthReminderDetailViewModel
    {
        /// <summary>
        ///會員流水號
        /// </summary>
        public long MemberSeq { get; set; }
        /// <summary>
        ///健康提醒主檔流水號
        /// </summary>
        public long AlarmSeq { get; set; }
        /// <summary>
        ///提醒事項
        /// </summary>
        public string ReminderContent { get; set; }
        /// <summary>
        ///量測提醒的說明，vital: 量測值; medication: 用藥紀錄; visit:訪視紀錄; exam: 檢驗報告
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        ///最後處裡時間
        /// </summary>
        public DateTime? LastHandleDate { get; set; }
        /// <summary>
        ///量測日期
        /// </summary>
        public DateTime ReminderDate { get; set; }
        /// <summary>
        ///來源: app, mis
        /// </summary>
        public string InputSource { get; set; }
        /// <summary>
        ///處理狀態: 0-未關注; 1-已關注;
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        ///群組記錄檔流水號
        /// </summary>
        public long? GroupSeq { get; set; }
        /// <summary>
        /// 提醒群組名稱(量測、用藥、檢驗、飲食、訪視)
        /// </summary>
        public string ReminderGroup { get; set; }
    }
}
