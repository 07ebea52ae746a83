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

        /// <summary>
        /// Without DataMember, both DataContractSerializer and Newtonsoft.Json skip Content.
        /// </summary>
        public string Content { get; set; }
    }
}
