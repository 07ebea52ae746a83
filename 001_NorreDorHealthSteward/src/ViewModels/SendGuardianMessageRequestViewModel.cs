using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 守護系統紅綠燈傳送訊息 RequestViewModel
    /// </summary>
    public class SendGuardianMessageRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// 訊息内容
        /// </summary>
        /// <value>
        /// The message content.
        /// </value>
        public string MessageContent { get; set; }
        /// <summary>
        /// 群組 RowIds
        /// </summary>
        public List<string> GroupMasterRowIds { get; set; }
        /// <summary>
        /// 傳送歷史目前頁
        /// </summary>
        /// <value>
        /// The history current page.
        /// </value>
        public int? HistoryCurrentPage { get; set; }
        /// <summary>
        /// 群組明細目前頁
        /// </summary>
        /// <value>
        /// The group current page.
        /// </value>
        public int? GroupCurrentPage { get; set; }
        #endregion
    }
}
