/*
 * Caches profiles in a SQLite table, looked up by username, and runs every query and command
 * through the injected work processor. A read maps the first matching row back to a model and
 * throws ResourceNotFoundException when none matches. A removal deletes every row with that
 * username and throws the same exception when there are none. A store converts the model to its
 * cache form and inserts or replaces it.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

using SQLite.Net;

using NorviMex.Common.DataModels;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.Caching.SQLite.Internals.Models;
using NorviMex.Common.Exceptions;

namespace NorviMex.Common.Caching.SQLite
{
	public class SQLitePersonsCache : IPersonsCache
	{
		private ISQLiteWorkProcessor workProcessor;

		public SQLitePersonsCache(ISQLiteWorkProcessor workProcessor)
		{
			if (workProcessor == null)
			{
				throw new ArgumentNullException(nameof(workProcessor));
			}

			this.workProcessor = workProcessor;
		}

		public Task InitializeAsync()
		{
			// Returns an already completed task, because setup needs no work here.
			return Task.FromResult<int>(0);
		}

		public async Task<NorviMexProfile> GetCachedProfileAsync(string username)
		{
			NorviMexProfile profile = await workProcessor.PostSQLiteQuery<NorviMexProfile>(
				connection =>
				{
					CachedNorviMexProfile cachedProfile = connection.Table<CachedNorviMexProfile>().
															Where(_cachedProfile => _cachedProfile.Username == username).
															FirstOrDefault();

					// FirstOrDefault yields null when no row matches, and that null becomes the
					// not-found exception below.
					return cachedProfile != null ? cachedProfile.ToModel() : null;
				});

			if (profile == null)
			{
				throw new ResourceNotFoundException();
			}

			return profile;
		}

		public async Task RemoveProfileFromCacheAsync(string username)
		{
			await workProcessor.PostSQLiteCommand(
				connection =>
				{
					List<CachedNorviMexProfile> profiles = connection.Table<CachedNorviMexProfile>().
															Where(cachedProfile => cachedProfile.Username == username).
															ToList();

					// An empty match is treated as an error rather than a silent no-op.
					if (!profiles.Any())
					{
						throw new ResourceNotFoundException($"No contact found in cache for username {username}");
					}

					// Deletes each matching row, so rows that share a username are all removed.
					foreach (CachedNorviMexProfile profile in profiles)
					{
						connection.Delete(profile);
					}
				});
		}

		public async Task StoreProfileIntoCacheAsync(NorviMexProfile profile)
		{
			if (profile == null)
			{
				throw new ArgumentNullException(nameof(profile));
			}

			// The conversion happens before posting, so the callback captures only the cache
			// model.
			CachedNorviMexProfile cacheModel = new CachedNorviMexProfile(profile);

			await workProcessor.PostSQLiteCommand(connection =>
			{
				connection.InsertOrReplace(cacheModel);
			});
		}
	}
}
