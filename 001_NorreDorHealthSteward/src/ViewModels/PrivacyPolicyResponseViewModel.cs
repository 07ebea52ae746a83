/*
 * One privacy policy, given as the row that identifies it, a numeric version, its text and the
 * period in which it is in effect.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 隱私權政策: the latest version and its text.
    /// </summary>
    public class PrivacyPolicyResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string PrivacyPolicyRowId { get; set; }
        /// <summary>
        /// A double, so versions compare by number: 1.10 is read as 1.1, which is lower than 1.2.
        /// </summary>
        [DataMember]
        public double PrivacyPolicyVersion { get; set; }
        [DataMember]
        public string PrivacyPolicyContent { get; set; }
        [DataMember]
        public DateTime PrivacyPolicyEffectDateBegin { get; set; }
        [DataMember]
        public DateTime PrivacyPolicyEffectDateEnd { get; set; }
    }
}
