using SQLite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace NorreDor.HealthStewardApp.Sqlite
{
    /// <summary>
    /// The app's local SQLite storage (sqlite-net) in the app-data folder: new() opens the common
    /// database, CreateByUser() the signed-in user's own one.
    /// </summary>
    public class SQLiteConnector : ISQLiteConnector
    {
        private const string CommonDatabaseName = "HealthSteward.db3";
        private const string UserDatabasePrefix = "User_";

        private SQLiteAsyncConnection _Connection;

        public SQLiteConnector() : this(CommonDatabaseName)
        {
        }

        protected SQLiteConnector(string ByDatabaseName)
        {
            ConnectionString = Path.Combine(FileSystem.AppDataDirectory, ByDatabaseName);
            _Connection = new SQLiteAsyncConnection(ConnectionString);
        }

        /// <summary>
        /// The database of the user in App.CurrentUser, named by the account's RowId.
        /// </summary>
        public static SQLiteConnector CreateByUser()
        {
            return new SQLiteConnector(UserDatabasePrefix + App.CurrentUser.RowId + ".db3");
        }

        /// <summary>
        /// Deletes every user's database (the profile is already gone when this runs at logout);
        /// the common database stays.
        /// </summary>
        public static void RemoveAllCache()
        {
            SQLiteAsyncConnection.ResetPool();
            foreach (string LoopFile in Directory.GetFiles(FileSystem.AppDataDirectory, UserDatabasePrefix + "*.db3"))
            {
                File.Delete(LoopFile);
            }
        }

        public string ConnectionString { get; }

        public bool IsConnected
        {
            get { return _Connection != null; }
        }

        public Task<CreateTableResult> CreateTable<TModel>() where TModel : class, new()
        {
            return _Connection.CreateTableAsync<TModel>();
        }

        public Task<CreateTableResult> CreateTable(Type ByModelType)
        {
            return _Connection.CreateTableAsync(ByModelType);
        }

        public Task DropTable<TModel>() where TModel : class, new()
        {
            return _Connection.DropTableAsync<TModel>();
        }

        public Task TruncateTable<TModel>() where TModel : class, new()
        {
            return _Connection.DeleteAllAsync<TModel>();
        }

        public Task<int> CreateIndex(string byName, string byTableName, params string[] byColumnNames)
        {
            return _Connection.CreateIndexAsync(byName, byTableName, byColumnNames, false);
        }

        public Task<int> CreateUniqueIndex(string byName, string byTableName, params string[] byColumnNames)
        {
            return _Connection.CreateIndexAsync(byName, byTableName, byColumnNames, true);
        }

        public async Task<int> CreateIndex<TModel>(string byName, params string[] byColumnNames) where TModel : class, new()
        {
            return await CreateIndex(byName, (await _Connection.GetMappingAsync<TModel>()).TableName, byColumnNames);
        }

        public async Task<int> CreateUniqueIndex<TModel>(string byName, params string[] byColumnNames) where TModel : class, new()
        {
            return await CreateUniqueIndex(byName, (await _Connection.GetMappingAsync<TModel>()).TableName, byColumnNames);
        }

        public AsyncTableQuery<TModel> QueryTable<TModel>() where TModel : class, new()
        {
            return _Connection.Table<TModel>();
        }

        public Task<TModel> FirstOrDefault<TModel>(Expression<Func<TModel, bool>> byPredicate = null) where TModel : class, new()
        {
            return byPredicate == null ? QueryTable<TModel>().FirstOrDefaultAsync() : QueryTable<TModel>().FirstOrDefaultAsync(byPredicate);
        }

        public Task<List<TModel>> Query<TModel>(string byCommandText, params object[] byParameters) where TModel : class, new()
        {
            return _Connection.QueryAsync<TModel>(byCommandText, byParameters);
        }

        public Task<List<TModel>> Query<TModel>(Expression<Func<TModel, bool>> byPredicate = null) where TModel : class, new()
        {
            return byPredicate == null ? QueryTable<TModel>().ToListAsync() : QueryTable<TModel>().Where(byPredicate).ToListAsync();
        }

        public Task<int> Execute(string byCommandText, params object[] byParameters)
        {
            return _Connection.ExecuteAsync(byCommandText, byParameters);
        }

        public Task<T> ExecuteScalar<T>(string byCommandText, params object[] byParameters)
        {
            return _Connection.ExecuteScalarAsync<T>(byCommandText, byParameters);
        }

        public Task<int> Delete<TModel>(object byPrimaryKey) where TModel : class, new()
        {
            return _Connection.DeleteAsync<TModel>(byPrimaryKey);
        }

        /// <summary>
        /// Deletes the row that has the model's primary key.
        /// </summary>
        public Task<int> DeleteFromModel<TModel>(TModel byModel) where TModel : class, new()
        {
            return _Connection.DeleteAsync(byModel);
        }

        public Task<int> Update<TModel>(TModel byModel) where TModel : class, new()
        {
            return _Connection.UpdateAsync(byModel);
        }

        public Task<int> Insert<TModel>(TModel byModel) where TModel : class, new()
        {
            return _Connection.InsertAsync(byModel);
        }

        /// <summary>
        /// Ends this connector's connection. sqlite-net keeps one open connection per database
        /// file for every connector on it, so that one stays open for the others (closing it would
        /// pull it from under a query they are running); RemoveAllCache closes them all.
        /// </summary>
        public Task CloseAsync()
        {
            _Connection = null;
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            _Connection = null;
        }
    }
}
