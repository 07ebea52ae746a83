using SQLite;

namespace NorreDor.HealthStewardApp.Sqlite.Models
{
    /// <summary>
    /// A meter paired on this phone (user database): the peripheral's id, and the name and
    /// address it had when paired.
    /// </summary>
    public class ComPeripheralPairedRecord
    {
        [PrimaryKey]
        public string Id { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }
    }
}
