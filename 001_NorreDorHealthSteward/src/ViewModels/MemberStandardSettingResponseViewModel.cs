using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 民眾的標準設定: one measure type (its code as text), its name and its standard values.
    /// </summary>
    public class MemberStandardSettingResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string MeasureType { get; set; }
        [DataMember]
        public string MeasureName { get; set; }
        [DataMember]
        public List<ExamineStandardItemListResponseViewModel> StandardItemList { get; set; }
    }
}
