using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 諮詢新增 請求 ViewModel
    /// </summary>
    public interface IConsultQuestionRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 主旨
        /// </summary>
        [DataMember]
        [DisplayName("主旨")]
        [RequiredValidation]
        string Title { get; set; }

        /// <summary>
        /// 內文
        /// </summary>
        [DataMember]
        [DisplayName("內容")]
        [RequiredValidation]
        string Content { get; set; }

        /// <summary>
        /// 諮詢類型
        /// </summary>
        [DataMember]
        [DisplayName("諮詢類型")]
        [EnumPaireValidation(typeof(ConsultCategory))]
        ConsultCategory Category { get; set; }

        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        [DisplayName("資料列識別碼")]
        string RowId { get; set; }
    }
}
