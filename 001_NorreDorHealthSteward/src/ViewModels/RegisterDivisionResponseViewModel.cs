using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 科別: a sub-department (Minor) under its department (Major).
    /// </summary>
    public class RegisterDivisionResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string MajorName { get; set; }
        [DataMember]
        public string MinorCode { get; set; }
        [DataMember]
        public string MinorName { get; set; }
    }
}
