using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 諮詢對話新增請求 ViewModel
    /// </summary>
    public interface IConsultBodyRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 諮詢表頭識別碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string HeadRowId { get; set; }

        /// <summary>
        /// 內文
        /// </summary>
        [DataMember]
        string Content { get; set; }

        /// <summary>
        /// 回應類型
        /// </summary>
        [DataMember]
        ResponseType Type { get; set; }

        /// <summary>
        /// 目前頁索引
        /// </summary>
        [DataMember]
        [RequiredValidation]
        int CurrentPage { get; set; }
    }
}
