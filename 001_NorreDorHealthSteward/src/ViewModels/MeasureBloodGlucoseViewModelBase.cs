using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 【測量】-【血糖】檢視模型基底
    /// </summary>
    public class MeasureBloodGlucoseViewModelBase : ViewModelBase
    {
        /// <summary>
        /// 測量日期
        /// </summary>
        [DataMember]
        public virtual System.DateTime MeasureDate { get; set; }
        /// <summary>
        /// 測量日期時間
        /// </summary>
        [DataMember]
        public virtual System.DateTime MeasureDatetime { get; set; }
        /// <summary>
        /// 空腹與否
        /// </summary>
        [DataMember]
        public virtual MeasureTimeSlot TimeSlot { get; set; }
        /// <summary>
        /// 血糖數值
        /// </summary>
        [DataMember]
        public virtual string BloodGlucoseValue { get; set; }
        /// <summary>
        /// 資料識別碼
        /// </summary>
        [DataMember]
        public virtual string RowId { get; set; }
        /// <summary>
        /// 檢測來源類型
        /// </summary>
        [DataMember]
        public virtual ExamineSourceType SourceType { get; set; }
        /// <summary>
        /// 檢測資料識別碼
        /// </summary>
        [DataMember]
        public virtual string ExamineRowId { get; set; }
    }
}
