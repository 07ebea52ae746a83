using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 諮詢列表 回應 ViewModel
    /// </summary>
    public interface IConsultHeadResponseViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 諮詢類型
        /// </summary>
        [DataMember]
        ConsultCategory Category { get; set; }

        /// <summary>
        /// 主旨
        /// </summary>
        [DataMember]
        string Title { get; set; }

        /// <summary>
        /// 狀態
        /// </summary>
        [DataMember]
        ConsultStatus? Status { get; set; }

        /// <summary>
        /// 評分
        /// </summary>
        [DataMember]
        int? RateScore { get; set; }

        /// <summary>
        /// 評價時間
        /// </summary>
        [DataMember]
        DateTime? RateDateTime { get; set; }

        /// <summary>
        /// 下一頁索引
        /// </summary>
        [DataMember]
        int CurrentPage { get; set; }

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
    }
}
