using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 健康提醒處理紀錄檢視模型
    /// </summary>
    public class ReminderHandleRecordViewModel
    {
        /// <summary>
        /// 健康提醒明細流水號
        /// </summary>
        public long SourceSeq { get; set; }
        /// <summary>
        /// 處理異常平台通知的內容
        /// </summary>
        public string Notice { get; set; }
        /// <summary>
        /// 處理異常平台日期
        /// </summary>
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// 處理記錄
        /// </summary>
        public string HandleReminder { get; set; }
    }
}
