using System;
using NorreDor.HealthSteward;
using SQLite;

namespace NorreDor.HealthStewardApp.Sqlite.Models
{
    /// <summary>
    /// A height and weight kept on the phone (MeasureDataServices keeps it here when the user
    /// has not allowed it to be kept in the cloud).
    /// </summary>
    public class AppBmiRecord
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime MeasureDatetime { get; set; }

        public string Height { get; set; }

        public string Weight { get; set; }

        public ExamineSourceType SourceType { get; set; }
    }
}
