using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 諮詢列表 請求 ViewModel
    /// </summary>
    public interface IConsultHeadListRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 諮詢類型
        /// </summary>
        [DataMember]
        [RequiredValidation]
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
        /// 目前頁索引
        /// </summary>
        [DataMember]
        [RequiredValidation]
        int CurrentPage { get; set; }

        /// <summary>
        /// 被諮詢病患RowID
        /// </summary>
        [DataMember]
        string HospitalPatientRowId { get; set; }
    }
}
