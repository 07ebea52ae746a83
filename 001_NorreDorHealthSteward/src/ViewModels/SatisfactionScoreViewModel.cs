using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 結構滿意度統計: of the consultations asked, how many were rated and their average score.
    /// </summary>
    public class SatisfactionScoreViewModel : ViewModelBase
    {
        [DataMember]
        public int QuestionCount { get; set; }
        [DataMember]
        public int RatingCount { get; set; }
        [DataMember]
        public double AverageScore { get; set; }
    }
}
