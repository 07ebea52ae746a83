/*
 * Describes a disposable, asynchronous connector to a SQLite database, built on the SQLite
 * library's async table query type. Every member that takes a model type requires a reference type
 * with a parameterless constructor. Members fall into table, index, query and write groups.
 * Queries take either raw SQL with parameters or a LINQ predicate, and results come back as tasks.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace NorreDor.HealthStewardApp.Sqlite
{
    public interface ISQLiteConnector : IDisposable
    {
        string ConnectionString { get; }
        bool IsConnected { get; }

        #region Table functions

        Task<CreateTableResult> CreateTable<TModel>() where TModel : class, new();
        Task DropTable<TModel>() where TModel : class, new();
        Task TruncateTable<TModel>() where TModel : class, new();

        #endregion


        #region Index functions

        Task<int> CreateIndex(string byName, string byTableName, params string[] byColumnNames);
        Task<int> CreateUniqueIndex(string byName, string byTableName, params string[] byColumnNames);
        /// <summary>
        /// These generic forms take the table from the model type instead of a table name string.
        /// </summary>
        Task<int> CreateIndex<TModel>(string byName, params string[] byColumnNames) where TModel : class, new();
        Task<int> CreateUniqueIndex<TModel>(string byName, params string[] byColumnNames) where TModel : class, new();

        #endregion


        #region Query functions

        AsyncTableQuery<TModel> QueryTable<TModel>() where TModel : class, new();
        Task<TModel> FirstOrDefault<TModel>(Expression<Func<TModel, bool>> byPredicate = null) where TModel : class, new();
        Task<List<TModel>> Query<TModel>(string byCommandText, params object[] byParameters) where TModel : class, new();
        Task<List<TModel>> Query<TModel>(Expression<Func<TModel, bool>> byPredicate = null) where TModel : class, new();
        Task<int> Execute(string byCommandText, params object[] byParameters);
        Task<T> ExecuteScalar<T>(string byCommandText, params object[] byParameters);

        #endregion


        #region Insert / Update / Delete functions

        /// <summary>
        /// Delete is keyed only by a primary key object, and TModel selects the model type.
        /// </summary>
        Task<int> Delete<TModel>(object byPrimaryKey) where TModel : class, new();
        Task<int> Update<TModel>(TModel byModel) where TModel : class, new();
        Task<int> Insert<TModel>(TModel byModel) where TModel : class, new();

        #endregion
    }
}
