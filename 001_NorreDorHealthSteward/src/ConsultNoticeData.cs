/*
 * A data contract whose three string members, row id, title and content, are all marked as
 * DataMembers, so all three are serialized.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward
{
    [DataContract]
    public class ConsultNoticeData
    {
        [DataMember]
        public string RowId { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Content { get; set; }
    }
}
