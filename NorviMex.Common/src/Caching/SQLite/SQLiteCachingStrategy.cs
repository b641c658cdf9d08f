/*
 * Assembles the SQLite caching strategy from a work processor, the persons, contacts and beacon
 * payload caches and a migrations runner, and each of them must be non-null. Initialize brings the
 * parts up in a fixed sequence, and DisposeAsync releases the work processor. The strategy reports
 * its name as SQLite.
 */
using System;
using System.Threading.Tasks;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.Caching.SQLite.Migrations;

namespace NorviMex.Common.Caching.SQLite
{
    internal class SQLiteCachingStrategy : ICachingStrategy
    {
        private ISQLiteWorkProcessor workProcessor;
        private SQLitePersonsCache personsCache;
        private SQLiteContactsCache contactsCache;
        private SQLiteBeaconPayloadsCache beaconPayloadsCache;
        private MigrationsRunner migrationsRunner;

        public string Name => "SQLite";

        public SQLiteCachingStrategy(
            ISQLiteWorkProcessor workProcessor,
            SQLitePersonsCache personsCache,
            SQLiteContactsCache contactsCache,
            SQLiteBeaconPayloadsCache beaconPayloadsCache,
            MigrationsRunner migrationsRunner
        ) {
            if (workProcessor == null) {
                throw new ArgumentNullException(nameof(workProcessor));
            }
            if (personsCache == null) {
                throw new ArgumentNullException(nameof(personsCache));
            }
            if (contactsCache == null) {
                throw new ArgumentNullException(nameof(contactsCache));
            }
            if (beaconPayloadsCache == null)
            {
                throw new ArgumentNullException(nameof(beaconPayloadsCache));
            }
            if (migrationsRunner == null)
            {
                throw new System.ArgumentNullException(nameof(migrationsRunner));
            }

            this.workProcessor = workProcessor;
            this.personsCache = personsCache;
            this.contactsCache = contactsCache;
            this.beaconPayloadsCache = beaconPayloadsCache;
            this.migrationsRunner = migrationsRunner;
        }

        /// <summary>
        /// Pending migrations run first. After that the work processor is initialized, and then the
        /// persons and beacon payload caches create their tables, in that order.
        /// </summary>
        public async Task Initialize() {
            await this.migrationsRunner.RunPendingMigrationsAsync();
            await this.workProcessor.InitializeAsync();
            await this.personsCache.InitializeAsync();
            await this.beaconPayloadsCache.InitializeAsync();
        }

        /// <summary>
        /// Disposal only reaches the work processor.
        /// </summary>
        public async Task DisposeAsync() {
            await this.workProcessor.DisposeAsync();
        }
    }
}
