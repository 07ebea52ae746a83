using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 健康提醒更新檢視模型
    /// </summary>
    public class HealthReminderUpdateViewModel
    {
        /// <summary>
        /// 會員流水號陣列
        /// </summary>
        public List<long> MemberSeqs { get; set; }
        /// <summary>
        /// 健康提醒明細流水號陣列
        /// </summary>
        public List<long> ReminderBodySeqs { get; set; }
        /// <summary>
        /// 狀態
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// 處理異常的內容, 在處理提醒紀錄時顯示
        /// </summary>
        public string Content { get; set; }
    }
}
