using SQLite;
using System;

namespace NorreDor.HealthStewardApp.Sqlite.Models
{
    /// <summary>
    /// A reading of the phone's step counter (common database): the steps walked on WriteDate up
    /// to WriteDateTime, and whether it has reached the server.
    /// </summary>
    public class ComStepCounterMaster
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime WriteDate { get; set; }

        public DateTime WriteDateTime { get; set; }

        public long TotalSteps { get; set; }

        public bool Uploaded { get; set; }
    }
}
