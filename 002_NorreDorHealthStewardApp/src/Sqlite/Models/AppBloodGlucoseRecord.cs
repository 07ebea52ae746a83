using System;
using NorreDor.HealthSteward;
using SQLite;

namespace NorreDor.HealthStewardApp.Sqlite.Models
{
    /// <summary>
    /// A blood glucose reading kept on the phone (MeasureDataServices keeps it here when the
    /// user has not allowed it to be kept in the cloud).
    /// </summary>
    public class AppBloodGlucoseRecord
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime MeasureDatetime { get; set; }

        public MeasureTimeSlot TimeSlot { get; set; }

        public string BloodGlucoseValue { get; set; }

        public ExamineSourceType SourceType { get; set; }
    }
}
