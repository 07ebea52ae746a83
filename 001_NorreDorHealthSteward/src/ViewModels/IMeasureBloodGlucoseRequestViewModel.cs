using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 血糖請求 ViewModel
    /// </summary>
    public interface IMeasureBloodGlucoseRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 檢測日期
        /// </summary>
        [DataMember]
        DateTime MeasureDatetime { get; set; }

        /// <summary>
        /// 時段
        /// </summary>
        [DataMember]
        MeasureTimeSlot TimeSlot { get; set; }

        /// <summary>
        /// 血糖數值
        /// </summary>
        [DataMember]
        string BloodGlucoseValue { get; set; }

        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        string RowId { get; set; }

        /// <summary>
        /// 紀錄來源
        /// </summary>
        [DataMember]
        ExamineSourceType SourceType { get; set; }

        /// <summary>
        /// 門診異常資料識別碼
        /// </summary>
        [DataMember]
        string ExamineRowId { get; set; }
    }
}
