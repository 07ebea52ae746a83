using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 諮詢對話 結束諮詢/評分 請求 ViewModel
    /// </summary>
    public interface IConsultConversationRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 內文
        /// </summary>
        [DataMember]
        [DisplayName("內容")]
        [TextLengthValidation(0, 500)]
        [OptionRequiredValidation("RateScore")]
        string Content { get; set; }

        /// <summary>
        /// 評分
        /// </summary>
        [DataMember]
        [DisplayName("評分")]
        [OptionRequiredValidation("Content")]
        int? RateScore { get; set; }

        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        [DisplayName("資料列識別碼")]
        string HeadRowId { get; set; }
    }
}
