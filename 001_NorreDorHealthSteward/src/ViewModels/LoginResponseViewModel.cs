/*
 * Returns the results of a login: a token string and account RowId, and flags for first use, SMS
 * and passcode expiry. It also holds the name, height, weight and picture URL, plus role, identity
 * and authorization lookups keyed by enum values.
 */
using NorreDor.HealthSteward.ViewModels;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class LoginResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string Token { get; set; }
        [DataMember]
        public string AccountRowId { get; set; }
        [DataMember]
        public bool IsFirstUse { get; set; }
        [DataMember]
        public bool NotValidSMS { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public double Height { get; set; }
        [DataMember]
        public double Weight { get; set; }
        /// <summary>
        /// A dictionary holds each Role key at most once, here and in Identities, where one role
        /// maps to a list of IdentitySubType values.
        /// </summary>
        [DataMember]
        public Dictionary<Role, string> Roles { get; set; }
        [DataMember]
        public Dictionary<Role, List<IdentitySubType>> Identities { get; set; }
        /// <summary>
        /// Maps each AuthorizationItemType to a single AuthorizationType, so an item carries
        /// exactly one type.
        /// </summary>
        [DataMember]
        public Dictionary<AuthorizationItemType, AuthorizationType> AuthorizationItems { get; set; }
        [DataMember]
        public bool PasscodeExpired { get; set; }
        /// <summary>
        /// An int kept beside the PasscodeExpired flag, and the two are set independently.
        /// </summary>
        [DataMember]
        public int PasscodeExpiredDay { get; set; }
        [DataMember]
        public string PictureUrl { get; set; }
    }

}
