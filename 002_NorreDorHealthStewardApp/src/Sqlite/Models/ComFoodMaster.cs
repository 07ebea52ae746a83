using SQLite;

namespace NorreDor.HealthStewardApp.Sqlite.Models
{
    /// <summary>
    /// A food cached from the server (common database), with its category and calories.
    /// </summary>
    public class ComFoodMaster
    {
        [PrimaryKey]
        public string RowId { get; set; }

        public string FoodCategoryRowId { get; set; }

        public string Name { get; set; }

        public int Weight { get; set; }

        public int Calorie { get; set; }

        public int UnitCalorie { get; set; }
    }
}
