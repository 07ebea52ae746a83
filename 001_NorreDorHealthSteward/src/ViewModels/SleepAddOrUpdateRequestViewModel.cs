using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 睡眠記錄 新增或編輯 RequestViewModel
    /// </summary>
    public class SleepAddOrUpdateRequestViewModel : ViewModelBase, ISleepAddRequestViewModel, ISleepRecordViewModel
    {
        #region Public Properties
        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTime BeginDate { get; set; }
        /// <summary>
        /// 結束日期
        /// </summary>
        public DateTime EndDate { get; set; }
        /// <summary>
        /// 起始時間
        /// </summary>
        public TimeSpan BeginTime { get; set; }
        /// <summary>
        /// 結束時間
        /// </summary>
        public TimeSpan EndTime { get; set; }

        /// <summary>
        /// 起始日期時間
        /// </summary>
        /// <value>
        /// 起始日期時間
        /// </value>
        public DateTime BeginDateTime { get; set; }

        /// <summary>
        /// 結束日期時間
        /// </summary>
        /// <value>
        /// 結束日期時間
        /// </value>
        public DateTime EndDateTime { get; set; }
        /// <summary>
        /// 睡眠描述 Index
        /// </summary>
        /// <value>
        /// 睡眠描述 Index
        /// </value>
        public SleepScoreType Score { get; set; }
        /// <summary>
        /// 編號
        /// </summary>
        public string RowId { get; set; }
        #endregion
    }
}
