using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 文字訊息紀錄的一筆: what was sent, when, and to how many members' guardians.
    /// </summary>
    public class SendGuardianMessageResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public string MessageContent { get; set; }
        [DataMember]
        public DateTime SendDateTime { get; set; }
        [DataMember]
        public long MemberCount { get; set; }
    }
}
