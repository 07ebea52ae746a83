using SQLite;

namespace NorreDor.HealthStewardApp.Sqlite.Models
{
    /// <summary>
    /// A food category cached from the server (common database).
    /// </summary>
    public class ComFoodCategoryMaster
    {
        [PrimaryKey]
        public string RowId { get; set; }

        public string Name { get; set; }
    }
}
