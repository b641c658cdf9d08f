namespace NorviMex.Common.Application.Components
{
    using Application.Components.Providers;
    using Caching;
    using Caching.Synchronization.Listeners;
    using DataAccess;
    using DataListeners;
    using DataModels;
    using Exceptions;
    using Models;
    using PlatformServices;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;

    /// <summary>
    /// Application component that implements the background beacon detection mechanism
    /// that triggers notifications under certain criterias.
    /// </summary>
    public class BeaconNotificationsComponent : IApplicationComponent, IEventSubscriptionsChangeListener, IAuthStateListener,
                                                IGeofenceListener, IBeaconsListener, ICacheSyncCompletedListener
    {
        /// <see cref="IApplicationComponent"/>
        public string Name { get { return "Beacon notifications module"; } }

        /// <summary>
        /// The authentication store.
        /// </summary>
        private IAuthenticationStore authStore;

        /// <summary>
        /// The local events provider.
        /// </summary>
        private IEventsProvider eventsProvider;

        /// <summary>
        /// The geofence delegate.
        /// </summary>
        private IGeofenceDelegate geofenceDelegate;

        /// <summary>
        /// The native beacons delegate.
        /// </summary>
        private IBeaconScannerDelegate beaconsDelegate;

        /// <summary>
        /// The beacon payloads cache.
        /// </summary>
        private IBeaconPayloadsCache payloadsCache;

        /// <summary>
        /// The beacon payloads provider.
        /// </summary>
        private IBeaconPayloadsProvider payloadsProvider;

        /// <summary>
        /// Platform notifications display delegate.
        /// </summary>
        private INotificationDisplay notificationDisplay;

        /// <summary>
        /// This task completion source will return whether the delegates intialization
        /// was successful or not
        /// </summary>
        private TaskCompletionSource<bool> initializationTCS;

        /// <summary>
        /// Maximum number of times it will try to obtain a new configuration. Must be nonnegative.
        /// </summary>
        private const int MaxRetriesCount = 5;

        /// <summary>
        /// Seconds to wait before trying again to obtain a configuration for the user.
        /// </summary>
        private const int RetryBackoffSeconds = 10;

        /// <summary>
        /// This flag will be set to false if the delegates fail to initialize.
        /// Later we will try to re-initialize them if possible.
        /// </summary>
        private bool initializationSuccess = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="BeaconNotificationsComponent"/> class.
        /// </summary>
        /// <param name="authStore">Authentication store.</param>
        /// <param name="geofenceDelegate">Platform geofence delegate.</param>
        /// <param name="eventsProvider">Local events provider.</param>
        /// <param name="beaconsDelegate">Platform beacons delegate.</param>
        /// <param name="payloadsCache">Beacon payloads cache.</param>
        /// <param name="notificationDisplay">Platform notification display delegate.</param>
        /// <param name="payloadsProvider">Bacon payloads provider.</param>
        public BeaconNotificationsComponent(IAuthenticationStore authStore, IGeofenceDelegate geofenceDelegate, IEventsProvider eventsProvider,
                                            IBeaconScannerDelegate beaconsDelegate, IBeaconPayloadsCache payloadsCache,
                                            INotificationDisplay notificationDisplay, IBeaconPayloadsProvider payloadsProvider)
        {
            if (authStore == null)
                throw new ArgumentNullException("authStore");

            if (geofenceDelegate == null)
                throw new ArgumentNullException("geofenceDelegate");

            if (eventsProvider == null)
                throw new ArgumentNullException("eventsProvider");

            if (beaconsDelegate == null)
                throw new ArgumentNullException("beaconsDelegate");

            if (payloadsCache == null)
                throw new ArgumentNullException("payloadsCache");

            if (notificationDisplay == null)
                throw new ArgumentNullException("notificationDisplay");

            if (payloadsProvider == null)
                throw new ArgumentNullException("payloadsProvider");

            // Store the services references for later use.
            this.authStore = authStore;
            this.geofenceDelegate = geofenceDelegate;
            this.eventsProvider = eventsProvider;
            this.beaconsDelegate = beaconsDelegate;
            this.payloadsCache = payloadsCache;
            this.notificationDisplay = notificationDisplay;
            this.payloadsProvider = payloadsProvider;
        }

        /// <summary>
        /// Geofences are only set up after the delegates have had a chance to initialize; if the
        /// user is not logged in, setup waits for a later cache sync.
        /// </summary>
        public async Task InitializeAsync()
        {
            // Delegates need to be initialized first
            await InitializeDelegatesAsync();

            // If user is logged in set up geofences based on the configurations recieved
            if (this.authStore.UserIsLoggedIn)
            {
                await this.SetupGeofencesForSubscribedEvents();
            }
        }

        /// <summary>
        /// Geofences are disposed before the beacon scanner.
        /// </summary>
        public async Task DisposeAsync()
        {
            await this.geofenceDelegate.DisposeAsync();
            await this.beaconsDelegate.DisposeAsync();
        }

        /// <summary>
        /// Ensures the platform beacon and geofence delegates are properly initialized.
        /// If they are not, it will try to initialize them again.
        /// </summary>
        /// <returns></returns>
        private async Task<bool> InitializeDelegatesAsync()
        {
            // If there is an initialization going on, wait for it to finish and return the result.
            if (this.initializationTCS != null &&
                !this.initializationTCS.Task.IsCompleted)
            {
                // A concurrent caller shares the in-flight result instead of starting a second
                // initialization.
                return await this.initializationTCS.Task;
            }

            // Create a new TCS in order to avoid parallel initialization
            this.initializationTCS = new TaskCompletionSource<bool>();

            // Exit early if either geofences or beacons aren't available in this device
            if (!this.geofenceDelegate.IsGeofencingAvailable ||
                !this.beaconsDelegate.IsScanningAvailable)
            {
                // The TCS must be completed on every exit path, or later callers would wait on it
                // forever. initializationSuccess is not changed here, so it can stay true while
                // this returns false.
                this.initializationTCS.SetResult(false);
                return false;
            }

            // If the geofence delegate fails, the beacon delegate is never initialized.
            try
            {
                await this.geofenceDelegate.InitializeAsync();
                await this.beaconsDelegate.InitializeAsync();
            }
            catch (Exception)
            {
                // Mark the failure flag so it can be reevaluated later
                this.initializationSuccess = false;
                this.initializationTCS.SetResult(false);
                return false;
            }

            // The result is published before the flag is set.
            this.initializationTCS.SetResult(true);
            this.initializationSuccess = true;
            return true;
        }

        /// <summary>
        /// Throws InvalidOperationException if no user is logged in when the sync completes.
        /// </summary>
        public async Task OnCacheSyncCompletedAsync()
        {
            // Recalculate my geofences because maybe the cache sync changed something
            await this.SetupGeofencesForSubscribedEvents();
        }

        private async Task SetupGeofencesForSubscribedEvents()
        {
            if (!this.authStore.UserIsLoggedIn)
                throw new InvalidOperationException("Cannot setup geofences if the user has not logged in");

            // Ensure the delegates are initialized 
            if (!await EnsureDelegatesAreInitializedAsync())
                return;

            // Try to grab the configuration
            int configRetriesCount = 0;
            // Only assigned on success, so the loop exits either with a value or by returning.
            IEnumerable<EventBeaconsInformation> beaconsConfiguration;
            // With MaxRetriesCount 5 there are at most 5 attempts; waits grow linearly: 10, 20,
            // 30, 40 seconds, 100 seconds in total before giving up.
            while (true)
            {
                try
                {
                    beaconsConfiguration = await this.payloadsProvider.GetBeaconsConfigurationForCurrentUserAsync();
                    break;
                }
                catch (Exception)
                {
                    ++configRetriesCount;
                    // On giving up, existing geofences are left untouched.
                    if (configRetriesCount >= MaxRetriesCount)
                    {
                        // Max retries limit reached, we'll do this later.
                        return;
                    }

                    // Wait some time and retry.
                    await Task.Delay(TimeSpan.FromSeconds(RetryBackoffSeconds * configRetriesCount));
                }
            }

            // Remove all existing geofences.
            this.geofenceDelegate.ClearAllGeofences();

            // Iterate over the configuration and setup geofences along the way + cache beacon contents.
            foreach (var configuration in beaconsConfiguration)
            {
                // Cache the new payloads associated with this event.
                await this.payloadsCache.StoreBeaconPayloadsAsync(configuration.AssociatedNotifications, configuration.EventId);

                // Add a geofence for this event too.
                await SetupGeofenceForEventAsync(configuration);
            }

            // Evaluate the current position against the geofences. NOTE: this must be done after registering the all the geofences.
            this.geofenceDelegate.EvaluateCurrentPositionAgainstGeofences();
        }

        /// <summary>
        /// Checks the <see cref="initializationSuccess"/> flag and if it is false it will try to initialize both delegates.
        /// </summary>
        /// <returns>True if both delegates are ready.</returns>
        private async Task<bool> EnsureDelegatesAreInitializedAsync()
        {
            // Also check the initialization state. Re-initialize if needed.
            if (this.initializationSuccess == false)
            {
                // Stores the retry result, so a failed retry keeps the flag false and the next
                // call tries again.
                this.initializationSuccess = await InitializeDelegatesAsync();
            }

            return this.initializationSuccess;
        }

        /// <summary>
        /// Sets up the geofence for an event; callers can await its registration.
        /// </summary>
        private async Task SetupGeofenceForEventAsync(EventBeaconsInformation configuration)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            if (!this.authStore.UserIsLoggedIn)
                throw new InvalidOperationException("Cannot setup geofences if no user is logged in");

            // CachedProfile is read only after the login check above.
            var username = this.authStore.CachedProfile.Username;

            // Check if the event has undelivered payloads (only for this user)
            var eventHasUndeliveredPayloads = await this.payloadsCache.EventHasUndeliveredPayloadsAsync(username, configuration.EventId);

            // If the event has no undelivered payloads, then there is no point in starting a geofence
            if (!eventHasUndeliveredPayloads)
            {
                return;
            }

            // Create the geofence ID for the evnet
            var geofenceId = this.GenerateGeofenceIdFromEventId(configuration.EventId);

            // Start monitoring the geofence.
            this.geofenceDelegate.StartMonitoringGeofence(configuration.LocationLatitude, configuration.LocationLongitude, configuration.LocationRadius, geofenceId);
        }

        /// <summary>
        /// The geofence is set up and awaited before the position check below runs.
        /// </summary>
        public async Task OnUserSubscribedToEventAsync(NorviMexEvent vEvent)
        {
            if (vEvent == null)
                throw new ArgumentNullException("vEvent");

            // Get the event information from the provider
            var eventInformation = await this.eventsProvider.GetEventAsync(vEvent.Id);

            // Add one geofence for the event.
            await SetupGeofenceForEventAsync(new EventBeaconsInformation
            {
                EventId = eventInformation.Id,
                LocationLatitude = eventInformation.Latitude,
                LocationLongitude = eventInformation.Longitude,
                LocationRadius = eventInformation.InfluenceRadius
            });

            // Recalculate my position
            this.geofenceDelegate.EvaluateCurrentPositionAgainstGeofences();
        }

        /// <summary>
        /// Stops only the geofence; cached payloads and any scanning of the region are left as they
        /// are.
        /// </summary>
        public Task OnUserUnsubscribedFromEventAsync(NorviMexEvent vEvent)
        {
            if (vEvent == null)
                throw new ArgumentNullException("vEvent");

            // find the proper geofence id
            var geofenceId = this.GenerateGeofenceIdFromEventId(vEvent.Id);

            // Stop monitoring it.
            this.geofenceDelegate.StopMonitoringGeofence(geofenceId);

            return Task.FromResult(0);
        }

        /// <summary>
        /// Geofences are not set up here; they follow the next cache sync.
        /// </summary>
        public Task OnUserLoggedInAsync(NorviMexProfile newUser)
        {
            // intentionally left blank
            return Task.FromResult(0);
        }

        /// <summary>
        /// Beacon scanning that is already running is not stopped here.
        /// </summary>
        public void OnUserLoggedOut(NorviMexProfile oldUser)
        {
            // Remove all existing geofences.
            this.geofenceDelegate.ClearAllGeofences();
        }

        /// <summary>
        /// Extracts the event id from a geofence id.
        /// </summary>
        /// <param name="geofenceId">Geofence identifier.</param>
        private long ExtractEventIdFromGeofenceId(string geofenceId)
        {
            if (string.IsNullOrEmpty(geofenceId))
                throw new ArgumentNullException("geofenceId");

            // The pattern is not anchored, so any string containing "GeofenceForEvent" followed by
            // digits matches, e.g. "xGeofenceForEvent42y" gives 42.
            var geofenceRegex = new Regex("GeofenceForEvent(\\d+)");
            var result = geofenceRegex.Match(geofenceId);

            if (!result.Success)
            {
                throw new ArgumentException("The provided string is not a valid geofence id", "geofenceId");
            }

            long eventId;
            // TryParse still fails for digit runs too long for a long, e.g. more than 19 digits.
            if (!long.TryParse(result.Groups[1].Captures[0].Value, out eventId))
            {
                throw new ArgumentException("The provided string is not a valid geofence id", "geofenceId");
            }

            return eventId;
        }

        /// <summary>
        /// Generates a unique geofence identifier from an event identifier.
        /// </summary>
        /// <returns>The geofence identifier for a particular event id.</returns>
        /// <param name="eventId">Event identifier.</param>
        private string GenerateGeofenceIdFromEventId(long eventId)
        {
            // Must stay in step with the regex in ExtractEventIdFromGeofenceId. Event 42 gives
            // "GeofenceForEvent42".
            return string.Format("GeofenceForEvent{0}", eventId);
        }

        /// <summary>
        /// async void: exceptions thrown after the first await are not returned to the platform
        /// caller.
        /// </summary>
        public async void OnUserEnteredGeofence(string geofenceId)
        {
            if (string.IsNullOrEmpty(geofenceId))
                throw new ArgumentNullException("geofenceId");

            // Ensure the delegates are initialized 
            if (await EnsureDelegatesAreInitializedAsync() == false)
                return;

            // Extract the event id from a geofence id
            var eventId = ExtractEventIdFromGeofenceId(geofenceId);

            // Generate a list of uuids with all the beacon uuids in the given event
            var beaconUuids = await this.payloadsCache.GetBeaconUuidsForEventId(eventId);

            // The event id = region name for later identification
            this.beaconsDelegate.StartScanningRegion(geofenceId, beaconUuids);
        }

        public async void OnUserLeftGeofence(string geofenceId)
        {
            if (string.IsNullOrEmpty("geofenceId"))
                throw new ArgumentNullException("geofenceId");

            // Ensure the delegates are initialized 
            if (await EnsureDelegatesAreInitializedAsync() == false)
                return;

            this.beaconsDelegate.StopScanningRegion(geofenceId);
        }

        /// <summary>
        /// regionName must be a geofence id; any other name throws from
        /// ExtractEventIdFromGeofenceId.
        /// </summary>
        public async void OnBeaconDetected(string regionName, string beaconUuid)
        {
            if (string.IsNullOrEmpty(beaconUuid))
                throw new ArgumentNullException("beaconUuid");

            if (!this.authStore.UserIsLoggedIn)
                return;

            var username = this.authStore.CachedProfile.Username;

            Guid beaconGuid;
            if (!Guid.TryParse(beaconUuid, out beaconGuid))
                throw new InvalidOperationException("Invalid beacon uuid ranged");

            var eventId = this.ExtractEventIdFromGeofenceId(regionName);

            // Determine if the beacon has been shown to the user.
            var beaconHasBeenShown = await this.payloadsCache.HasBeaconPaylodBeenShownToUser(username, eventId, beaconGuid);
            // A beacon already shown is still marked and removed below, so later detections stop
            // too.
            if (beaconHasBeenShown == false)
            {
                BeaconNotification payload;

                try
                {
                    // When no payload is found, the method returns before the beacon is marked or
                    // removed, so it can be detected again.
                    payload = await this.payloadsCache.GetBeaconPayloadForId(beaconGuid, eventId);
                }
                catch (ResourceNotFoundException)
                {
                    // There is no payload for this beacon (shouldn't happen but let's just consider it a valid corner case)
                    return;
                }

                // The notification gets a fresh Guid on each conversion, so it carries no stable
                // identity across calls.
                var norviMexNotification = payload.AsNotification();
                this.notificationDisplay.ShowNotification(norviMexNotification);
            }

            // Mark the beacon as shown
            await this.payloadsCache.MarkBeaconAsShownToUser(username, eventId, beaconGuid);

            // Stop looking for this specific beacon
            this.beaconsDelegate.RemoveBeaconFromRegion(regionName, beaconGuid);
        }

        /// <summary>
        /// Updates the beacon payload caches with data for all running events for an array of events.
        /// </summary>
        /// <param name="subscribedEvents">Subscribed events.</param>
        private async Task UpdateBeaconPayloadCaches(IEnumerable<NorviMexEvent> subscribedEvents)
        {
            if (subscribedEvents == null)
                throw new ArgumentNullException("subscribedEvents");

            // Extract running events (we won't cache beacon data for events that are not running yet).
            subscribedEvents = subscribedEvents.Where(x => x.IsRunning);

            // Recover the payload data for each event.
            foreach (var eventToUpdate in subscribedEvents)
            {
                // Events are fetched and stored one after another; a failure stops the remaining
                // events.
                await UpdateBeaconPayloadCacheForEvent(eventToUpdate.Id);
            }
        }

        /// <summary>
        /// Updates the beacon payload caches, but only the ones related
        /// to the current logged-in user. Also it will only work for running events.
        /// </summary>
        private async Task UpdateBeaconPayloadCaches()
        {
            var subscribedEvents = await this.eventsProvider.GetUserEventsAsync();

            await UpdateBeaconPayloadCaches(subscribedEvents);
        }

        /// <summary>
        /// Updates the beacon payload cache for event.
        /// </summary>
        /// <param name="eventId">Event identifier.</param>
        private async Task UpdateBeaconPayloadCacheForEvent(long eventId)
        {
            var notifications = await this.payloadsProvider.GetBeaconPayloadsForEventIdAsync(eventId);
            await this.payloadsCache.StoreBeaconPayloadsAsync(notifications, eventId);
        }
    }
}
