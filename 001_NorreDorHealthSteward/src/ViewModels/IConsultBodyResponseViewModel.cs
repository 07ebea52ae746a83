using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 諮詢對話回應 ViewModel
    /// </summary>
    public interface IConsultBodyResponseViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 諮詢表頭識別碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string HeadRowId { get; set; }

        /// <summary>
        /// 已讀
        /// </summary>
        [DataMember]
        [RequiredValidation]
        bool IsRead { get; set; }

        /// <summary>
        /// 內文
        /// </summary>
        [DataMember]
        string Content { get; set; }

        /// <summary>
        /// 類型
        /// </summary>
        [DataMember]
        ResponseType Type { get; set; }

        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        string RowId { get; set; }

        /// <summary>
        /// 創建日期時間
        /// </summary>
        [DataMember]
        DateTime CreateDateTime { get; set; }

        /// <summary>
        /// 已被病患讀取時間
        /// </summary>
        [DataMember]
        DateTime? ReadDate { get; set; }

        /// <summary>
        /// 已讀日期時間
        /// </summary>
        [DataMember]
        DateTime? ReadDateTime { get; set; }

        /// <summary>
        /// 是否為自己發送的訊息
        /// </summary>
        [DataMember]
        bool IsSelfMessage { get; set; }

        /// <summary>
        /// 頭像網址
        /// </summary>
        [DataMember]
        string Photo { get; set; }
    }
}
