using System;
using SQLite;

namespace NorreDor.HealthStewardApp.Sqlite.Models
{
    /// <summary>
    /// A reading already imported from a paired meter (MeterDownloadPage), so that a second
    /// download does not import it again: the meter, the kind of reading (DralaTix.Meter.MeterType)
    /// and the time the meter took it.
    /// </summary>
    public class ComPeripheralDownloadRecord
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string PeripheralId { get; set; }

        public string MeterType { get; set; }

        public DateTime MeasureDatetime { get; set; }
    }
}
