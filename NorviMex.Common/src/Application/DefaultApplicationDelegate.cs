using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using NorviMex.Common.Caching;

namespace NorviMex.Common.Application
{
    /// <summary>
    /// Starts the caching strategy and then every bound application component, and disposes them
    /// when the application stops. The work runs in the background, so the platform's start-up is
    /// not held up.
    /// </summary>
    public class DefaultApplicationDelegate : IApplicationDelegate
    {
        private readonly ICachingStrategy cachingStrategy;
        private readonly IEnumerable<IApplicationComponent> applicationComponents;
        private Task startupTask = Task.FromResult(0);

        public DefaultApplicationDelegate(ICachingStrategy cachingStrategy,
            IEnumerable<IApplicationComponent> applicationComponents)
        {
            if (cachingStrategy == null)
            {
                throw new ArgumentNullException(nameof(cachingStrategy));
            }

            if (applicationComponents == null)
            {
                throw new ArgumentNullException(nameof(applicationComponents));
            }

            this.cachingStrategy = cachingStrategy;
            this.applicationComponents = applicationComponents;
        }

        /// <summary>
        /// The caches are ready before any component starts; a failing component does not keep
        /// the others from starting.
        /// </summary>
        public void OnApplicationStarting()
        {
            this.startupTask = Task.Run(async () =>
            {
                await this.cachingStrategy.Initialize();

                foreach (var component in this.applicationComponents)
                {
                    await RunComponentStepAsync(component, component.InitializeAsync);
                }
            });
        }

        /// <summary>
        /// Waits for the start-up to end, then disposes the components and the caching strategy.
        /// </summary>
        public void OnApplicationStopping()
        {
            var startup = this.startupTask;

            Task.Run(async () =>
            {
                try
                {
                    await startup;
                }
                catch (Exception exception)
                {
                    Debug.WriteLine($"Application start-up failed: {exception}");
                }

                foreach (var component in this.applicationComponents)
                {
                    await RunComponentStepAsync(component, component.DisposeAsync);
                }

                await this.cachingStrategy.DisposeAsync();
            });
        }

        private static async Task RunComponentStepAsync(IApplicationComponent component, Func<Task> step)
        {
            try
            {
                await step();
            }
            catch (Exception exception)
            {
                Debug.WriteLine($"Application component {component.Name} failed: {exception}");
            }
        }
    }
}
