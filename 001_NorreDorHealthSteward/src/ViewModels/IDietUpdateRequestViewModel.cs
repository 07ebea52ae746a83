using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 飲食記錄編輯請求 ViewModel
    /// </summary>
    public interface IDietUpdateRequestViewModel : IViewModel, INotifyPropertyChanged, IDietAddRequestViewModel
    {
        /// <summary>
        /// 要編輯的資料列識別碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string RowId { get; set; }
    }
}
