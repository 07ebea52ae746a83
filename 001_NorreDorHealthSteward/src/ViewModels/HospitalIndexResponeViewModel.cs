/*
 * Gathers dashboard counts as plain ints. They cover the red, yellow and blue counts, the expire
 * and expiring counts, the new question and answer counts, and several member counts.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class HospitalIndexResponeViewModel : ViewModelBase
    {
        /// <summary>
        /// Each count defaults to 0 when not set, so an unfilled count looks the same as a real
        /// zero.
        /// </summary>
        [DataMember]
        public int RedCount { get; set; }
        [DataMember]
        public int YellowCount { get; set; }
        [DataMember]
        public int BlueCount { get; set; }
        [DataMember]
        public int ExpireCount { get; set; }
        [DataMember]
        public int ExpiringCount { get; set; }
        [DataMember]
        public int NewQuestionCount { get; set; }
        [DataMember]
        public int NewAnswerCount { get; set; }
        [DataMember]
        public int AllMemberCount { get; set; }
        [DataMember]
        public int APPMemberCount { get; set; }
        [DataMember]
        public int NewMemberCount { get; set; }
        [DataMember]
        public int AdditionalMemberCount { get; set; }
        [DataMember]
        public int MargeMemberCount { get; set; }
    }
}
