using SQLite.Net;

namespace NorviMex.Common.PlatformServices
{
	/// <summary>
	/// Provider for SQLite.NET async connection. 
	/// </summary>
	public interface ISQLiteConnectionProvider
	{
        /// <summary>
        /// Supplies the SQLite connection used for the local cache.
        /// </summary>
        SQLiteConnection GetSQLiteConnection();
	}
}
