/*
 * A notice record marked as a data contract. All five properties are DataMembers, so row id, type,
 * publish time, read flag and content are serialized together.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward
{
    [DataContract]
    public class NoticeData
    {
        [DataMember]
        public string RowId { get; set; }

        [DataMember]
        public MemberNoticeType Type { get; set; }

        [DataMember]
        public DateTime PublishDateTime { get; set; }

        [DataMember]
        public bool Read { get; set; }

        [DataMember]
        public string Content { get; set; }
    }
}
