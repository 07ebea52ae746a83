using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// One option of a basic code list. OptionCode is the stored value and OptionValue the display
    /// name. CreateDateTime is always set, while ModifyDateTime stays null until the option is
    /// edited.
    /// </summary>
    public class BascCodeDetailResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// 資料型態
        /// </summary>
        [DataMember]
        public string Type { get; set; } 

        /// <summary>
        /// 選項代碼
        /// </summary>
        [DataMember]
        public string OptionCode { get; set; }

        /// <summary>
        /// 選項名稱
        /// </summary>
        [DataMember]
        public string OptionValue { get; set; }

        /// <summary>
        /// 建立日期
        /// </summary>
        [DataMember]
        public DateTime CreateDateTime { get; set; }

        /// <summary>
        /// 建立人員
        /// </summary>
        [DataMember]
        public string CreateUser { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        [DataMember]
        public DateTime? ModifyDateTime { get; set; }

        /// <summary>
        /// 修改人員
        /// </summary>
        [DataMember]
        public string ModifyUser { get; set; }
    }
}
