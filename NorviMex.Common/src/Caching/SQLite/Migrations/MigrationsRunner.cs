/*
 * Brings the SQLite cache schema up to date by running the embedded SQL scripts named in
 * MigrationScripts. RunPendingMigrationsAsync posts a single command to the shared work processor.
 * Inside it, the history table is prepared, any script whose date is already recorded is skipped,
 * and each remaining script is read from the assembly's resources and executed. Each history row
 * is stamped with the UTC unix time at which its script was applied.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.Caching.SQLite.Internals.Models;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite.Migrations
{
    /// <summary>
    /// Applies, oldest first, the embedded SQL scripts that MigrationHistory does not list yet.
    /// </summary>
    public class MigrationsRunner
    {
        /// <summary>
        /// Embedded scripts, each named "{date}_{name}.sql" in Migrations/Scripts.
        /// </summary>
        private static readonly string[] MigrationScripts = { "201801150000_InitialSchema" };

        private ISQLiteWorkProcessor workProcessor;
        private IDateTimeZoneConverter dateTimeConverter;

        public MigrationsRunner(ISQLiteWorkProcessor workProcessor, IDateTimeZoneConverter dateTimeConverter)
        {
            if (workProcessor == null)
            {
                throw new ArgumentNullException(nameof(workProcessor));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            this.workProcessor = workProcessor;
            this.dateTimeConverter = dateTimeConverter;
        }

        /// <summary>
        /// Each script runs in its own transaction together with its history row, so a failed
        /// script leaves no trace and is tried again at the next start.
        /// </summary>
        public Task RunPendingMigrationsAsync()
        {
            var assembly = typeof(MigrationsRunner).GetTypeInfo().Assembly;

            return this.workProcessor.PostSQLiteCommand(connection =>
            {
                // This runs before any history lookup, so the first start and later starts both
                // have a table to query.
                connection.CreateTable<MigrationHistory>();

                foreach (var script in MigrationScripts)
                {
                    // The name is split only at its first underscore, so
                    // "201801150000_InitialSchema" yields the date 201801150000 and the name
                    // "InitialSchema".
                    var nameParts = script.Split(new[] { '_' }, 2);
                    var migrationDate = long.Parse(nameParts[0]);

                    // Only the date is matched, so renaming the part after the underscore does not
                    // make a script run again.
                    if (connection.Table<MigrationHistory>().Any(migration => migration.MigrationDate == migrationDate))
                    {
                        continue;
                    }

                    var sql = EmbeddedResourceReader.ReadEmbeddedResourceAsString(assembly, "Migrations." + script + ".sql");
                    var applicationDate = this.dateTimeConverter.ConvertDateTimeToUTCUnixTime(DateTime.Now);

                    connection.BeginTransaction();
                    try
                    {
                        connection.Execute(sql);
                        connection.Insert(new MigrationHistory(nameParts[1], migrationDate, applicationDate));
                        connection.Commit();
                    }
                    catch (Exception)
                    {
                        // The rollback undoes both the script and its history row. The rethrow
                        // stops the loop, so later scripts stay pending and the returned task
                        // faults.
                        connection.Rollback();
                        throw;
                    }
                }
            });
        }
    }
}
