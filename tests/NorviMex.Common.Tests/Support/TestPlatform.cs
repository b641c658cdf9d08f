/*
 * Supplies the platform services that the library's modules expect, pointed at a per-module
 * temporary folder, and builds kernels over them. TestKernel.Create loads the given modules first
 * and the platform module after them. When a username is passed, it then seeds an authentication
 * store with that profile. StartedAsync is the next step: it awaits the caching strategy's
 * Initialize before the kernel is handed out. Within one kernel the SQLite connection and the file
 * repository are single objects bound as constants, so every consumer shares them. Another kernel
 * gets its own folder unless it is handed the same one.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Ninject;
using Ninject.Modules;
using NorviMex.Common.Caching;
using NorviMex.Common.DataAccess.Fakes;
using NorviMex.Common.DataModels;
using NorviMex.Common.Internationalization;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.PlatformServices.Models;
using SQLite.Net;
using SQLite.Net.Interop;

namespace NorviMex.Common.Tests.Support
{
    /// <summary>
    /// Plain platform services for the library's modules: a database file and a file folder in a
    /// fresh temporary directory, English UI, connection available.
    /// </summary>
    public class TestPlatformModule : NinjectModule
    {
        /// <summary>
        /// A given folder lets a second kernel open the same database.
        /// </summary>
        public TestPlatformModule(string folder = null)
        {
            // Without a folder, each instance picks temp/norvimex-tests/<32 hex digits>, so
            // kernels built without a folder do not share a database or files.
            Folder = folder ?? Path.Combine(Path.GetTempPath(), "norvimex-tests", Guid.NewGuid().ToString("N"));
        }

        public string Folder { get; }

        /// <summary>
        /// Creates the folder before opening the database file inside it. The connection is opened
        /// once, when the kernel loads the module, not on each resolution.
        /// </summary>
        public override void Load()
        {
            Directory.CreateDirectory(Folder);
            var connection = new SQLiteConnection(new TestSQLitePlatform(), Path.Combine(Folder, "NorviMexData.db"));
            // ToConstant hands every consumer the same provider, and the provider returns the same
            // connection on each call.
            Bind<ISQLiteConnectionProvider>().ToConstant(new TestConnectionProvider(connection));
            Bind<IDeviceInformationProvider>().To<TestDeviceInformation>().InSingletonScope();
            // Files live in a files subfolder, which the repository's constructor creates.
            Bind<IFileRepository>().ToConstant(new TestFileRepository(Path.Combine(Folder, "files")));
            Bind<IImagesCache>().To<TestImagesCache>();
            // Synchronization requests through this invoker complete at once without syncing, the
            // images cache ignores preloads, and the authentication prompt answers false.
            Bind<ICacheSynchronizationInvoker>().To<TestSyncInvoker>();
            Bind<IAuthenticationUIDisplay>().To<TestAuthenticationDisplay>();
        }
    }

    public static class TestKernel
    {
        /// <summary>
        /// A kernel of the given modules over the test platform; with a user, the fake
        /// authentication store holds that user's profile.
        /// </summary>
        public static StandardKernel Create(string username, TestPlatformModule platform, params INinjectModule[] modules)
        {
            // The given modules load in the constructor; the platform module is loaded after them.
            var kernel = new StandardKernel(modules);
            kernel.Load(platform ?? new TestPlatformModule());
            if (username != null)
            {
                // Binds the fake store only when no module has bound IAuthenticationStore;
                // MoveNext on the enumerator tests whether any binding exists at all.
                if (!kernel.GetBindings(typeof(DataAccess.IAuthenticationStore)).GetEnumerator().MoveNext())
                {
                    kernel.Bind<DataAccess.IAuthenticationStore>().To<FakeAuthenticationStore>().InSingletonScope();
                }
                // Blocks until the profile is stored, since Create is synchronous. The profile
                // gets Id 7 and uses the username as its display name too.
                kernel.Get<DataAccess.IAuthenticationStore>().ReplaceStoredProfileAsync(
                    new NorviMexProfile { Id = 7, Username = username, Name = username }).Wait();
            }
            return kernel;
        }

        /// <summary>
        /// Runs the caching strategy's start-up, which runs the migrations.
        /// </summary>
        public static async Task<StandardKernel> StartedAsync(StandardKernel kernel)
        {
            await kernel.Get<ICachingStrategy>().Initialize();
            return kernel;
        }
    }

    class TestSQLitePlatform : ISQLitePlatform
    {
    }

    class TestConnectionProvider : ISQLiteConnectionProvider
    {
        private readonly SQLiteConnection connection;

        public TestConnectionProvider(SQLiteConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Returns the one connection it was given on every call, so all callers share its state
        /// and open transactions.
        /// </summary>
        public SQLiteConnection GetSQLiteConnection() => this.connection;
    }

    /// <summary>
    /// Fixed answers: en_US, UTC offset 0, Android, English, online, push-registered with a fixed
    /// token, and automatic sync off. Results therefore do not depend on the host's locale or time
    /// zone.
    /// </summary>
    class TestDeviceInformation : IDeviceInformationProvider
    {
        public string CurrentLocaleCode => "en_US";
        public string UniqueDeviceId => "test-device";
        public int UTCTimeZoneOffsetInHours => 0;
        public DeviceOS OperatingSystem => DeviceOS.Android;
        public SupportedLanguage CurrentUILanguage => SupportedLanguage.English;
        public bool DeviceIsRegisteredWithPushServices => true;
        public Task<string> GetCurrentPushTokenAsync() => Task.FromResult("test-push-token");
        public bool InternetConnectionAvailable => true;
        public bool AutomaticSyncEnabled => false;
    }

    class TestImagesCache : IImagesCache
    {
        public void PreloadImage(string imageUrl)
        {
        }
    }

    class TestSyncInvoker : ICacheSynchronizationInvoker
    {
        public Task InvokeDataSynchronizationAsync() => Task.FromResult(0);
    }

    class TestAuthenticationDisplay : IAuthenticationUIDisplay
    {
        public Task<bool> PromptUserForAuthenticationAsync() => Task.FromResult(false);
    }

    /// <summary>
    /// Files in one folder, by name.
    /// </summary>
    public class TestFileRepository : IFileRepository
    {
        /// <summary>
        /// Creates the base folder; CreateDirectory does nothing when the folder already exists, so
        /// two repositories over one folder both work.
        /// </summary>
        public TestFileRepository(string basePath)
        {
            BasePath = basePath;
            Directory.CreateDirectory(basePath);
        }

        public string BasePath { get; }
        public string GetCompletePathToFilename(string filename) => Path.Combine(BasePath, filename);
        /// <summary>
        /// WriteAllBytesAsync replaces any file of that name.
        /// </summary>
        public Task StoreFileAsync(byte[] fileContents, string filename) => File.WriteAllBytesAsync(GetCompletePathToFilename(filename), fileContents);

        /// <summary>
        /// File.Create truncates an existing file. The copy starts at the source stream's current
        /// position, and the source stream is left open for the caller to dispose.
        /// </summary>
        public async Task StoreFileAsync(Stream fileStream, string filename)
        {
            using (var target = File.Create(GetCompletePathToFilename(filename)))
            {
                await fileStream.CopyToAsync(target);
            }
        }

        /// <summary>
        /// A missing file gives null rather than an exception, so callers have to check the result.
        /// </summary>
        public Stream GetReadableFileStream(string filename) => FileExists(filename) ? File.OpenRead(GetCompletePathToFilename(filename)) : null;
        /// <summary>
        /// File.Delete does nothing when the file is missing.
        /// </summary>
        public void DeleteFile(string filename) => File.Delete(GetCompletePathToFilename(filename));
        public bool FileExists(string filename) => File.Exists(GetCompletePathToFilename(filename));

        /// <summary>
        /// Moves synchronously and returns a completed task; File.Move throws if the target name is
        /// already taken.
        /// </summary>
        public Task MoveFileAsync(string sourceFilename, string targetFilename)
        {
            File.Move(GetCompletePathToFilename(sourceFilename), GetCompletePathToFilename(targetFilename));
            return Task.FromResult(0);
        }

        public Task CopyFileAsync(string sourceFilename, string targetFilename)
        {
            // File.Copy without the overwrite flag throws if the target already exists.
            File.Copy(GetCompletePathToFilename(sourceFilename), GetCompletePathToFilename(targetFilename));
            return Task.FromResult(0);
        }
    }
}
