using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 市民卡會員資料: who the card belongs to and the token to bind with; Message is set when the card gives no usable account.
    /// </summary>
    public class EvrivexCardMemberData : ViewModelBase
    {
        [DataMember]
        public string IdNo { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Token { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}
