using System;
using System.Linq;
using System.Threading.Tasks;
using SQLite.Net;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Common.Caching.SQLite.Internals
{
    /// <summary>
    /// Runs every delegate synchronously on the caller's thread against one shared connection, so
    /// the returned tasks are always already complete.
    /// </summary>
    public class BlockingSQLiteWorkProcessor : ISQLiteWorkProcessor
    {
        private SQLiteConnection sqliteConnection;

        public BlockingSQLiteWorkProcessor(ISQLiteConnectionProvider connectionProvider)
        {
            if (connectionProvider == null) { throw new ArgumentNullException("connectionProvider"); }

            // The connection is fetched once and reused for every command and query for the life
            // of this processor.
            this.sqliteConnection = connectionProvider.GetSQLiteConnection();

            if (this.sqliteConnection == null)
            {
                throw new InvalidOperationException(string.Format(
                    "Cannot continue - The {0} implementation returned a null connection",
                    "ISQLiteConnectionProvider"
                    ));
            }
        }

        #region ISQLiteWorkProcessor Interface Methods

        /// <summary>
        /// Noop
        /// </summary>
        /// <returns></returns>
        public Task DisposeAsync()
        {
            // Nothing to release; the connection is not closed here.
            return Task.FromResult(0);
        }

        /// <summary>
        /// Noop.
        /// </summary>
        /// <returns></returns>
        public Task InitializeAsync()
        {
            return Task.FromResult(0);
        }

        /// <summary>
        /// Immediately executes an action delegate against a SQLite connection.
        /// </summary>
        /// <param name="sqliteCommand">Action delegate which received a SQLite connection.</param>
        /// <returns>
        /// A <see cref="System.Threading.Tasks.Task"/> that completes once the SQLite action has executed.
        /// </returns>
        public Task PostSQLiteCommand(Action<SQLiteConnection> sqliteCommand)
        {
            if (sqliteCommand == null) { throw new ArgumentNullException("sqliteCommand"); }

            // An exception thrown by the delegate propagates synchronously to the caller instead
            // of faulting the returned task.
            sqliteCommand(this.sqliteConnection);

            return Task.FromResult(0);
        }

        /// <summary>
        /// Immediately executes a query delegate that evaluates against a SQLite connection and returns
        /// a value obtained from it.
        /// </summary>
        /// <typeparam name="TResult">Type of the query's result.</typeparam>
        /// <param name="sqliteQuery">Query delegate which received a SQLite connection and returns a value.</param>
        /// <returns>
        /// A <see cref="System.Threading.Tasks.Task"/> containing the value returned from the SQLite query.
        /// </returns>
        public Task<TResult> PostSQLiteQuery<TResult>(Func<SQLiteConnection, TResult> sqliteQuery)
        {
            if (sqliteQuery == null) { throw new ArgumentNullException("sqliteQuery"); }

            // The query runs before the task is created, so a throwing query never yields a
            // faulted task.
            return Task.FromResult(sqliteQuery(this.sqliteConnection));
        }

        #endregion
    }
}
