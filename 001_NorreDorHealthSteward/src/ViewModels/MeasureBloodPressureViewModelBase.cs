using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 【測量】-【血壓】檢視模型基底
    /// </summary>
    public class MeasureBloodPressureViewModelBase : ViewModelBase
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
        /// 收縮壓
        /// </summary>
        [DataMember]
        public virtual string SystolicBloodPressure { get; set; }
        /// <summary>
        /// 舒張壓
        /// </summary>
        [DataMember]
        public virtual string DiastolicBloodPressure { get; set; }
        /// <summary>
        /// 脈搏
        /// </summary>
        [DataMember]
        public virtual string Pulse { get; set; }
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
