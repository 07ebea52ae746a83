using SQLite;

namespace NorreDor.HealthStewardApp.Sqlite.Models
{
    /// <summary>
    /// A table of the user database that Globals creates; no caller reads or writes its rows
    /// yet, so it holds only its key.
    /// </summary>
    public class ComMemberGoalMaster
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
    }
}
