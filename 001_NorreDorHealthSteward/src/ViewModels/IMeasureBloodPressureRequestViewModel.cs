using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 血壓請求 ViewModel
    /// </summary>
    public interface IMeasureBloodPressureRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 檢測日期
        /// </summary>
        [DataMember]
        DateTime MeasureDatetime { get; set; }

        /// <summary>
        /// 收縮壓
        /// </summary>
        [DataMember]
        string SystolicBloodPressure { get; set; }

        /// <summary>
        /// 舒張壓
        /// </summary>
        [DataMember]
        string DiastolicBloodPressure { get; set; }

        /// <summary>
        /// 脈搏
        /// </summary>
        [DataMember]
        string Pulse { get; set; }

        /// <summary>
        /// 紀錄來源
        /// </summary>
        [DataMember]
        ExamineSourceType SourceType { get; set; }

        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        string RowId { get; set; }

        /// <summary>
        /// 門診異常資料識別碼
        /// </summary>
        [DataMember]
        string ExamineRowId { get; set; }
    }
}
