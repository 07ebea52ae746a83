using System;
using NorreDor.HealthSteward;
using SQLite;

namespace NorreDor.HealthStewardApp.Sqlite.Models
{
    /// <summary>
    /// A blood pressure reading kept on the phone (MeasureDataServices keeps it here when the
    /// user has not allowed it to be kept in the cloud).
    /// </summary>
    public class AppBloodPressureRecord
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime MeasureDatetime { get; set; }

        public string SystolicBloodPressure { get; set; }

        public string DiastolicBloodPressure { get; set; }

        public string Pulse { get; set; }

        public ExamineSourceType SourceType { get; set; }
    }
}
