/*
 * Holds the figures for the citizen-card dashboard tiles. All of them are whole counts except
 * FollowedRate and SatisfactionScore, which are doubles. Nothing here computes any of them, so
 * each value is whatever the sender put in the response.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 市民卡主版: the counts on the citizen-card dashboard tiles.
    /// </summary>
    public class EvrivexMainBoardResponseViewModel : ViewModelBase
    {
        [DataMember]
        public int TotalMemberCount { get; set; }
        [DataMember]
        public int AppMemberCount { get; set; }
        [DataMember]
        public int NewMemberCount { get; set; }
        [DataMember]
        public int ApplyingCareMemberCount { get; set; }
        [DataMember]
        public int MeasureCount { get; set; }
        [DataMember]
        public int StationAbnormalCount { get; set; }
        [DataMember]
        public int ResourceOpenCount { get; set; }
        [DataMember]
        public int HospitalChangeCount { get; set; }
        [DataMember]
        public int VisitedCount { get; set; }
        [DataMember]
        public int NoVisitCount { get; set; }
        [DataMember]
        public int FollowCount { get; set; }
        [DataMember]
        public int FollowedCount { get; set; }
        /// <summary>
        /// This is not derived from FollowCount and FollowedCount here, so it need not match their
        /// ratio unless the sender made it so.
        /// </summary>
        [DataMember]
        public double FollowedRate { get; set; }
        [DataMember]
        public int TotalQuestionCount { get; set; }
        [DataMember]
        public int QuestionRatingCount { get; set; }
        /// <summary>
        /// A plain double with no null, so a missing score and a real score of 0 both arrive as 0.
        /// </summary>
        [DataMember]
        public double SatisfactionScore { get; set; }
    }
}
