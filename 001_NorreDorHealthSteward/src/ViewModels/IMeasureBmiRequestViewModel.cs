using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// BMI請求 ViewModel
    /// </summary>
    public interface IMeasureBmiRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 檢測日期
        /// </summary>
        [DataMember]
        DateTime MeasureDatetime { get; set; }

        /// <summary>
        /// 身高
        /// </summary>
        [DataMember]
        string Height { get; set; }

        /// <summary>
        /// 體重
        /// </summary>
        [DataMember]
        string Weight { get; set; }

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
