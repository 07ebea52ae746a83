/*
 * An abstract data-contract base that gives each derived role a serialized row id and name.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward
{
    [DataContract]
    public abstract class RoleInfo
    {
        [DataMember]
        public string RowId { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
