using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 民眾的標準設定: one measure type (its code as text) and its name.
    /// </summary>
    public class MemberStandardSettingResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string MeasureType { get; set; }
        [DataMember]
        public string MeasureName { get; set; }
    }
}
