using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 健康記錄-趨勢分析 RequestViewModel
    /// </summary>
    public class RecordTrendRequestViewModel : ViewModelBase, IRecordTrendRequestViewModel
    {
        #region Public Properties
        /// <summary>
        /// 日期區間
        /// </summary>
        public DateIntervalType DateInterval { get; set; }
        /// <summary>
        /// 開始日期
        /// </summary>
        public DateTime SearchBeginDate { get; set; }
        /// <summary>
        /// 結束日期
        /// </summary>
        public DateTime SearchEndDate { get; set; }
        /// <summary>
        /// 目前頁面
        /// </summary>
        public int CurrentPage { get; set; } = 1;
        /// <summary>
        /// 患者Row id
        /// </summary>
        public string HospitalPatientRowId { get; set; }
        /// <summary>
        /// 設備號
        /// </summary>
        public string DeviceId { get; set; }
        #endregion
    }
}
