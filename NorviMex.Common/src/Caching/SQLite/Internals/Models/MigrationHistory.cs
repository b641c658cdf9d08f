/*
 * Row of the MigrationHistory table recording a migration's name, its own date and the date it was
 * applied.
 */
using System;
using SQLite.Net.Attributes;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    [Table("MigrationHistory")]
    internal class MigrationHistory
    {
        /// <summary>
        /// Primary key, so two migrations with the same MigrationDate cannot both be recorded.
        /// </summary>
        [PrimaryKey]
        public long MigrationDate { get; set; }

        public string MigrationName { get; set; }

        public long ApplicationDate { get; set; }

        public MigrationHistory() { }

        public MigrationHistory(string migrationName, long migrationDate, long applicationDate)
        {
            // An empty name also throws ArgumentNullException.
            if (string.IsNullOrEmpty(migrationName)) { throw new ArgumentNullException("migrationName"); }

            this.MigrationName = migrationName;
            this.MigrationDate = migrationDate;
            this.ApplicationDate = applicationDate;
        }
    }
}
