using System;
using Android.Content;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Droid.PlatformServices
{
	/// <summary>
	/// Opens a single connection to NorviMexData.db when constructed and returns that same instance
	/// to every caller.
	/// </summary>
	class SQLiteConnectionProvider : ISQLiteConnectionProvider
	{
		private SQLite.Net.SQLiteConnection sqliteConnection;

		public SQLiteConnectionProvider(Context context)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}

			var databaseFile = context.GetDatabasePath("NorviMexData.db");
			// This creates the databases directory in case it does not exist yet, so that SQLite
			// can create the file.
			databaseFile.ParentFile.Mkdirs();
			var databaseFilePath = databaseFile.AbsolutePath;

			var platform = new SQLite.Net.Platform.XamarinAndroid.SQLitePlatformAndroid();

			this.sqliteConnection = new SQLite.Net.SQLiteConnection(platform, databaseFilePath);
		}

		public SQLite.Net.SQLiteConnection GetSQLiteConnection()
		{
			return this.sqliteConnection;
		}
	}
}
