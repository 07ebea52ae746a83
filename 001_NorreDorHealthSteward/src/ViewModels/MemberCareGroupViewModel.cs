/*
 * One care group, identified by RowId and shown by Name, with the members in it given as
 * MemberReponseViewModel entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 照護群組 and its members.
    /// </summary>
    public class MemberCareGroupViewModel : ViewModelBase
    {
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// This may be null when no list was sent. The spelling MemeberDatas is also the member's
        /// serialized name, so renaming it changes the data format.
        /// </summary>
        [DataMember]
        public List<MemberReponseViewModel> MemeberDatas { get; set; }
    }
}
