/*
 * Extends the care member apply request with match details: age, RowId, organization name and
 * profile picture.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MatchMemberResponseViewModel : CareMemberApplyRequestViewModel
    {
        /// <summary>
        /// Declared with new, so it hides the inherited member of the same name. Code typed as the
        /// base class reads the base member instead.
        /// </summary>
        [DataMember]
        public new DateTime? TransformMatchDateTime { get; set; }
        [DataMember]
        public int Age { get; set; }
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public string OrganizationName { get; set; }
        [DataMember]
        public string ProfilePicture { get; set; }
    }

}
