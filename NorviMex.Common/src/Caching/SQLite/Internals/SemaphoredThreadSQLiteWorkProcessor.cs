using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SQLite.Net;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Common.Caching.SQLite.Internals
{
    /// <summary>
    /// Serialises all work on one shared connection with a single-slot semaphore, running each
    /// delegate on a thread-pool thread.
    /// </summary>
    internal class SemaphoredThreadSQLiteWorkProcessor : ISQLiteWorkProcessor
    {
        private SQLiteConnection sqliteConnection;
        private SemaphoreSlim transactionSemaphore;

        public SemaphoredThreadSQLiteWorkProcessor(ISQLiteConnectionProvider connectionProvider)
        {
            if (connectionProvider == null) { throw new ArgumentNullException("connectionProvider"); }

            this.sqliteConnection = connectionProvider.GetSQLiteConnection();

            if (this.sqliteConnection == null)
            {
                throw new InvalidOperationException(string.Format(
                    "Cannot continue - The {0} implementation returned a null connection",
                    "ISQLiteConnectionProvider"
                    ));
            }

            // A count of one lets only one delegate use the connection at a time, in both commands
            // and queries.
            this.transactionSemaphore = new SemaphoreSlim(1, 1);

            return;
        }

        #region ISQLiteWorkProcessor Interface Methods

        /// <summary>
        /// Noop
        /// </summary>
        /// <returns></returns>
        public Task DisposeAsync()
        {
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
        /// Executes an action delegate against a SQLite connection on a background thread, one at a time.
        /// </summary>
        /// <param name="sqliteCommand">Action delegate which received a SQLite connection.</param>
        /// <returns>
        /// A <see cref="System.Threading.Tasks.Task"/> that completes once the SQLite action has executed.
        /// </returns>
        public async Task PostSQLiteCommand(Action<SQLiteConnection> sqliteCommand)
        {
            if (sqliteCommand == null) { throw new ArgumentNullException("sqliteCommand"); }

            // Waiting before Task.Run keeps queued work off the thread pool until the connection
            // is free.
            await this.transactionSemaphore.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);

            try
            {
                // Exceptions from the delegate fault the returned task instead of being thrown
                // synchronously.
                await Task.Run(() => { sqliteCommand(this.sqliteConnection); }).ConfigureAwait(continueOnCapturedContext: false);
            }
            finally
            {
                // Released in finally so a failing delegate does not block every later caller.
                this.transactionSemaphore.Release();
            }
        }

        /// <summary>
        /// Executes a query delegate that evaluates against a SQLite connection on a background thread,
        /// one at a time, and returns a value obtained from it.
        /// </summary>
        /// <typeparam name="TResult">Type of the query's result.</typeparam>
        /// <param name="sqliteQuery">Query delegate which received a SQLite connection and returns a value.</param>
        /// <returns>
        /// A <see cref="System.Threading.Tasks.Task"/> containing the value returned from the SQLite query.
        /// </returns>
        public async Task<TResult> PostSQLiteQuery<TResult>(Func<SQLiteConnection, TResult> sqliteQuery)
        {
            if (sqliteQuery == null) { throw new ArgumentNullException("sqliteQuery"); }

            await this.transactionSemaphore.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);

            try
            {
                // The result is awaited inside the try so the slot stays held until the query has
                // finished.
                return await Task.Run(() => sqliteQuery(this.sqliteConnection)).ConfigureAwait(continueOnCapturedContext: false);
            }
            finally { this.transactionSemaphore.Release(); }
        }
        #endregion
    }
}
