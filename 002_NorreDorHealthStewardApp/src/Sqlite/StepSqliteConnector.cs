using NorreDor.HealthStewardApp.Sqlite.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorreDor.HealthStewardApp.Sqlite
{
    /// <summary>
    /// The step counter's readings (ComStepCounterMaster) in the common database.
    /// </summary>
    public class StepSqliteConnector : SQLiteConnector
    {
        public Task InitializeAsync()
        {
            return CreateTable<ComStepCounterMaster>();
        }

        /// <summary>
        /// The readings of one day, or all of them when no date is given.
        /// </summary>
        public Task<List<ComStepCounterMaster>> QueryAsync(DateTime? ByDate)
        {
            if (ByDate == null)
            {
                return Query<ComStepCounterMaster>();
            }
            DateTime Date = ByDate.Value.Date;
            return Query<ComStepCounterMaster>(x => x.WriteDate == Date);
        }
    }
}
