using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.Application;
using NorviMex.Common.DataAccess;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.PushMessaging;

namespace NorviMex.Droid.PushMessaging
{
	/// <summary>
	/// An application component that, at start, tells the push registration listeners that the
	/// device holds a push token, so that the logged-in user's device is registered with the web
	/// service. Disposal does nothing.
	/// </summary>
	class PushMessagingComponent : IApplicationComponent
	{
		private readonly IDeviceInformationProvider deviceInfoProvider;
		private readonly IAuthenticationStore authStore;
		private readonly IEnumerable<IPushMessagingRegistrationEventsListener> registrationListeners;

		public string Name
		{
			get
			{
				return "Push messaging - Android";
			}
		}

		public PushMessagingComponent(IDeviceInformationProvider deviceInfoProvider, IAuthenticationStore authStore,
			IEnumerable<IPushMessagingRegistrationEventsListener> registrationListeners)
		{
			if (deviceInfoProvider == null)
			{
				throw new ArgumentNullException(nameof(deviceInfoProvider));
			}
			if (authStore == null)
			{
				throw new ArgumentNullException(nameof(authStore));
			}
			if (registrationListeners == null)
			{
				throw new ArgumentNullException(nameof(registrationListeners));
			}

			this.deviceInfoProvider = deviceInfoProvider;
			this.authStore = authStore;
			this.registrationListeners = registrationListeners;
		}

		public Task InitializeAsync()
		{
			// Without a token there is nothing to register, and a device is registered for a
			// user; a later login registers it through the login listeners.
			if (!this.deviceInfoProvider.DeviceIsRegisteredWithPushServices || !this.authStore.UserIsLoggedIn)
			{
				return Task.FromResult(0);
			}

			foreach (var listener in this.registrationListeners)
			{
				listener.OnPushMessagingRegistration();
			}

			return Task.FromResult(0);
		}

		public Task DisposeAsync()
		{
			return Task.FromResult(0);
		}
	}
}
