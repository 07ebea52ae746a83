using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 相關藥品列表 請求 ViewModel
    /// </summary>
    public interface IMedicineRelativeListRequestViewModel
    {
        /// <summary>
        /// 目前頁索引
        /// </summary>
        [DataMember]
        [RequiredValidation]
        int CurrentPage { get; set; }
    }
}
