/*
 * Holds a member's contact settings as the organization keeps them. The address is split into
 * city, area and the rest, and there is one emergency contact. Relations supplies the choices for
 * that contact's relation.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 會員設定資料: the member's contact data that the organization keeps; Relations lists the relations to pick from.
    /// </summary>
    public class MemberDataSetReponseViewModel : ViewModelBase
    {
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public string IdNo { get; set; }
        [DataMember]
        public string Phone { get; set; }
        [DataMember]
        public string AddressCity { get; set; }
        [DataMember]
        public string AddressArea { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public string ContactPersonName { get; set; }
        /// <summary>
        /// Plain text, so it holds whatever string was saved. Nothing here checks that it is one of
        /// the entries in Relations.
        /// </summary>
        [DataMember]
        public string ContactPersonRelation { get; set; }
        [DataMember]
        public string ContactPersonPhone { get; set; }
        /// <summary>
        /// May be null or empty when the sender gives no choices.
        /// </summary>
        [DataMember]
        public List<string> Relations { get; set; }
    }
}
