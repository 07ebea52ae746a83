using System;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// One night's sleep (api/Sleep/Instant): when it began and ended, and how it was rated, with
    /// the texts the sleep page shows. A night with no record has no RowId.
    /// </summary>
    public class SleepInstantViewModel : ViewModelBase, ISleepInstantResponseViewModel
    {
        public DateTime BeginDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public SleepScoreType Score { get; set; }
        public string RowId { get; set; }

        public bool HasRecord { get { return !string.IsNullOrEmpty(this.RowId); } }
        public string BeginText { get { return this.HasRecord ? this.BeginDateTime.ToString("HH:mm") : "--"; } }
        public string EndText { get { return this.HasRecord ? this.EndDateTime.ToString("HH:mm") : "--"; } }
        public string DurationText { get { return this.HasRecord ? (this.EndDateTime - this.BeginDateTime).ToString(@"h\:mm") : "--"; } }
        public string ScoreText { get { return this.HasRecord ? this.Score.Description() : "--"; } }
    }
}
