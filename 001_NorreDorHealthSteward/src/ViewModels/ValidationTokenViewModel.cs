using System.Runtime.Serialization;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 驗證登入權杖: the device (Item1 its id, Item2 its platform), Item3 the notification token, and Item4/Item5 the latitude and longitude when known.
    /// </summary>
    public class ValidationTokenViewModel : ViewModelBase
    {
        [DataMember]
        public string Item1 { get; set; }
        [DataMember]
        public RuntimePlatformType Item2 { get; set; }
        [DataMember]
        public string Item3 { get; set; }
        [DataMember]
        public double? Item4 { get; set; }
        [DataMember]
        public double? Item5 { get; set; }
    }
}
