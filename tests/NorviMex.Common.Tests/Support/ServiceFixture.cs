using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace NorviMex.Common.Tests.Support
{
    /// <summary>
    /// The tests that talk to the replacement web service share one instance and run one at a time,
    /// since the service address is a process-wide setting.
    /// </summary>
    [CollectionDefinition(Name)]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
        public const string Name = "replacement web service";
    }

    /// <summary>
    /// Runs stubs/NorviMexService as a child process on a free loopback port and points
    /// NORVIMEX_WEB_SERVICE_BASE at it until disposed, when the previous value comes back.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        private const string BaseVariable = "NORVIMEX_WEB_SERVICE_BASE";
        private readonly Process process;
        private readonly string previousBase = Environment.GetEnvironmentVariable(BaseVariable);

        public ServiceFixture() : this(3600)
        {
        }

        private ServiceFixture(int tokenLifetimeSeconds)
        {
            var root = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            var configuration = new DirectoryInfo(root).Parent.Name;
            while (!File.Exists(Path.Combine(root, "NorviMex.sln")))
            {
                root = Path.GetDirectoryName(root) ?? throw new InvalidOperationException("NorviMex.sln not found");
            }
            // The test project builds the service first; its output sits under the same configuration.
            var service = Path.Combine(root, "stubs", "NorviMexService", "bin", configuration, "net10.0", "NorviMexService.dll");
            var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            start.ArgumentList.Add(service);
            start.ArgumentList.Add("0");
            start.Environment["NORVIMEX_TOKEN_LIFETIME_SECONDS"] = tokenLifetimeSeconds.ToString();
            var address = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            process = new Process { StartInfo = start, EnableRaisingEvents = true };
            process.OutputDataReceived += (sender, e) =>
            {
                if (e.Data?.Contains(" listening on ") == true)
                {
                    address.TrySetResult(e.Data.Split(' ').Last().TrimEnd('/') + "/");
                }
            };
            process.Exited += (sender, e) => address.TrySetException(new InvalidOperationException("The service stand-in exited early: " + service));
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            if (!address.Task.Wait(TimeSpan.FromSeconds(30)))
            {
                Dispose();
                throw new TimeoutException("The service stand-in did not start: " + service);
            }
            // The address ends with "/" as the production address does.
            Environment.SetEnvironmentVariable(BaseVariable, address.Task.Result);
        }

        /// <summary>
        /// A second service whose tokens expire after the given time.
        /// </summary>
        public static ServiceFixture WithTokenLifetime(int seconds) => new ServiceFixture(seconds);

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(BaseVariable, previousBase);
            if (!process.HasExited)
            {
                process.Kill(true);
                process.WaitForExit(5000);
            }
            process.Dispose();
        }
    }
}
