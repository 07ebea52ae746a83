/*
 * Adds a serialized Code to the row id and name inherited from RoleInfo.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward
{
    [DataContract]
    public class RoleOrganizationInfo : RoleInfo
    {
        [DataMember]
        public string Code { get; set; }
    }
}
