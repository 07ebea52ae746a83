using DralaTix;
using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 變更密碼請求 ViewModel
    /// </summary>
    public interface IChangePasscodeViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 舊密碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        [DisplayName("舊密碼")]
        string OldPasscode { get; set; }

        /// <summary>
        /// 新密碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        [DisplayName("新密碼")]
        string NewPasscode { get; set; }

        /// <summary>
        /// 確認密碼
        /// </summary>
        [DataMember]
        [DisplayName("確認密碼")]
        [RequiredValidation]
        [CompareValidation("NewPasscode", Operator.Equals, ErrorMessage = "密碼與{0}不符合")]
        string ConfirmPasscode { get; set; }
    }
}
