using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related medicine alarm add update request view model.
    /// </summary>
    public class MedicineAlarmAddUpdateRequestViewModel : ViewModelBase, IMedicineAlarmAddUpdateRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// 設定者類型.
        /// </summary>
        /// <value>
        /// The type of the taker.
        /// </value>
        public MedicineTakerType TakerType { get; set; }

        /// <summary>
        ///設定者身分証號.
        /// </summary>
        /// <value>
        /// The taker identifier.
        /// </value>
        public string TakerId { get; set; }

        /// <summary>
        /// 設定者名稱.
        /// </summary>
        /// <value>
        /// The name of the taker.
        /// </value>
        public string TakerName { get; set; }

        /// <summary>
        /// 提醒開始時間日期.
        /// </summary>
        /// <value>
        /// The begin date.
        /// </value>
        public DateTime BeginDate { get; set; }

        /// <summary>
        /// 提醒天數.
        /// </summary>
        /// <value>
        /// The days.
        /// </value>
        public int Days { get; set; }

        /// <summary>
        /// 是否循環提醒.
        /// </summary>
        /// <value>
        /// The is loop.
        /// </value>
        public bool IsLoop { get; set; }

        /// <summary>
        /// 是否自訂提醒時間.
        /// </summary>
        /// <value>
        /// The is custom.
        /// </value>
        public bool IsCustom { get; set; }

        /// <summary>
        /// 頻率类型.
        /// </summary>
        /// <value>
        /// The type of the frequency.
        /// </value>
        public MedicineFrequencyType FrequencyType { get; set; }

        /// <summary>
        /// 提醒頻率 --時.
        /// </summary>
        /// <value>
        /// The hour interval.
        /// </value>
        public int? HourInterval { get; set; }

        /// <summary>
        /// 開始提醒時間.
        /// </summary>
        /// <value>
        /// The begin time.
        /// </value>
        public TimeSpan? BeginTime { get; set; }

        /// <summary>
        /// 結束提醒時間.
        /// </summary>
        /// <value>
        /// The end time.
        /// </value>
        public TimeSpan? EndTime { get; set; }

        /// <summary>
        /// 指定提醒週.
        /// </summary>
        /// <value>
        /// The medicine week day.
        /// </value>
        public MedicineWeekDay? MedicineWeekDay { get; set; }

        /// <summary>
        /// Gets the medicine identifier.
        /// </summary>
        /// <value>
        /// The medicine identifier.
        /// </value>
        public string MedicineRowId { get; set; }

        /// <summary>
        /// 提醒開啟或關閉.
        /// </summary>
        /// <value>
        /// The enabled.
        /// </value>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets the row identifier.
        /// </summary>
        /// <value>
        /// The row identifier.
        /// </value>
        public string RowId { get; set; }

        /// <summary>
        /// 早上時間.
        /// </summary>
        /// <value>
        /// The moring.
        /// </value>
        public TimeSpan? Moring { get; set; }

        /// <summary>
        /// 中午時間.
        /// </summary>
        /// <value>
        /// The noon.
        /// </value>
        public TimeSpan? Noon { get; set; }

        /// <summary>
        /// 晚上時間.
        /// </summary>
        /// <value>
        /// The evening.
        /// </value>
        public TimeSpan? Evening { get; set; }

        /// <summary>
        /// 睡前時間..
        /// </summary>
        /// <value>
        /// The night.
        /// </value>
        public TimeSpan? Night { get; set; }

        /// <summary>
        /// 保存類別
        /// </summary>
        public MedicineType MedicineType { get; set; }
        #endregion
    }
}
