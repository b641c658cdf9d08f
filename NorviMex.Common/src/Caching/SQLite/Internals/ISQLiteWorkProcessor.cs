/*
 * Declares a processor that runs caller-supplied delegates against a SQLiteConnection, returning a
 * plain Task for commands and a typed result for queries.
 */
using System;
using SQLite.Net;
using System.Threading.Tasks;


namespace NorviMex.Common.Caching.SQLite.Internals
{
	public interface ISQLiteWorkProcessor
	{
		Task InitializeAsync();

		Task PostSQLiteCommand(Action<SQLiteConnection> sqliteCommand);

		Task<TResult> PostSQLiteQuery<TResult>(Func<SQLiteConnection, TResult> sqliteQuery);

		Task DisposeAsync();
	}
}
