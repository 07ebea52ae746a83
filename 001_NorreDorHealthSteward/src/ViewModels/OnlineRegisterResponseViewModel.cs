using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 掛號結果: the booking the server made: whose it is, its number and the expected time.
    /// </summary>
    public class OnlineRegisterResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string ViewNumber { get; set; }
        [DataMember]
        public string ViewTime { get; set; }
    }
}
