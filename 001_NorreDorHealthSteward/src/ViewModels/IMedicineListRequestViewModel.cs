using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 藥物列表 請求 ViewModel
    /// </summary>
    public interface IMedicineListRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 目前頁索引
        /// </summary>
        [DataMember]
        [RequiredValidation]
        int CurrentPage { get; set; }

        /// <summary>
        /// 藥物名稱
        /// </summary>
        [DataMember]
        string Name { get; set; }
    }
}
