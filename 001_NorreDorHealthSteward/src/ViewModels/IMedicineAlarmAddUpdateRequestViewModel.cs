using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 用藥鬧鐘 新增/修改 請求 ViewModel
    /// </summary>
    public interface IMedicineAlarmAddUpdateRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 用藥者類型
        /// </summary>
        [DataMember]
        [RequiredValidation]
        MedicineTakerType TakerType { get; set; }

        /// <summary>
        /// 用藥者代碼
        /// </summary>
        [DataMember]
        string TakerId { get; set; }

        /// <summary>
        /// 用藥者名稱
        /// </summary>
        [DataMember]
        string TakerName { get; set; }

        /// <summary>
        /// 開始日期
        /// </summary>
        [DataMember]
        [RequiredValidation]
        DateTime BeginDate { get; set; }

        /// <summary>
        /// 天數
        /// </summary>
        [DataMember]
        [RequiredValidation]
        int Days { get; set; }

        /// <summary>
        /// 是否天天循環提醒
        /// </summary>
        [DataMember]
        [RequiredValidation]
        bool IsLoop { get; set; }

        /// <summary>
        /// 是否自訂提醒
        /// </summary>
        [DataMember]
        [RequiredValidation]
        bool IsCustom { get; set; }

        /// <summary>
        /// 用藥頻率
        /// </summary>
        [DataMember]
        [RequiredValidation]
        MedicineFrequencyType FrequencyType { get; set; }

        /// <summary>
        /// 間隔小時
        /// </summary>
        [DataMember]
        int? HourInterval { get; set; }

        /// <summary>
        /// 開始時間
        /// </summary>
        [DataMember]
        TimeSpan? BeginTime { get; set; }

        /// <summary>
        /// 結束時間
        /// </summary>
        [DataMember]
        TimeSpan? EndTime { get; set; }

        /// <summary>
        /// 星期幾
        /// </summary>
        [DataMember]
        MedicineWeekDay? MedicineWeekDay { get; set; }

        /// <summary>
        /// 用藥類型
        /// </summary>
        [DataMember]
        [RequiredValidation]
        MedicineType MedicineType { get; set; }

        /// <summary>
        /// 藥物資料列識別碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string MedicineRowId { get; set; }

        /// <summary>
        /// 已啟用
        /// </summary>
        [DataMember]
        [RequiredValidation]
        bool Enabled { get; set; }

        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        string RowId { get; set; }

        /// <summary>
        /// 一般用藥頻率早上時刻
        /// </summary>
        [DataMember]
        TimeSpan? Moring { get; set; }

        /// <summary>
        /// 一般用藥頻率中午時刻
        /// </summary>
        [DataMember]
        TimeSpan? Noon { get; set; }

        /// <summary>
        /// 一般用藥頻率晚上時刻
        /// </summary>
        [DataMember]
        TimeSpan? Evening { get; set; }

        /// <summary>
        /// 一般用藥頻率睡覺時刻
        /// </summary>
        [DataMember]
        TimeSpan? Night { get; set; }
    }
}
