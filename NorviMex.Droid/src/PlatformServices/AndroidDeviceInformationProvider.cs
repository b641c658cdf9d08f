using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using Android.Provider;
using Firebase.Iid;
using Java.Util;
using NorviMex.Common.Internationalization;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.PlatformServices.Models;

namespace NorviMex.Droid.PlatformServices
{
	/// <summary>
	/// Reports device, locale, connectivity and push-token details from the Android application
	/// context.
	/// </summary>
	public class AndroidDeviceInformationProvider : IDeviceInformationProvider
	{
		private Context applicationContext;

		public AndroidDeviceInformationProvider(Context applicationContext)
		{
			if (applicationContext == null)
				throw new ArgumentNullException("applicationContext");

			this.applicationContext = applicationContext;
		}

		/// <summary>
		/// Gets the device's current locale code (e.g. "en_US" means an English-speaking US locale).
		/// </summary>
		public string CurrentLocaleCode { get { return Locale.Default.ToString(); } }

		/// <summary>
		/// Gets a value that indicates whether sync is automatic (and not manually triggered).
		/// </summary>
		public bool AutomaticSyncEnabled { get { return ContentResolver.MasterSyncAutomatically; } }

		/// <summary>
		/// Gets a value that indicates whether an Internet connection is available.
		/// </summary>
		public bool InternetConnectionAvailable
		{
			get
			{
				ConnectivityManager connMgr = applicationContext.GetSystemService(Context.ConnectivityService) as ConnectivityManager;
				// ActiveNetworkInfo is null when there is no default network, which counts as
				// offline.
				NetworkInfo networkInfo = connMgr.ActiveNetworkInfo;

				if (networkInfo == null) { return false; }

				return networkInfo.IsAvailable && networkInfo.IsConnectedOrConnecting;
			}
		}

		/// <summary>
		/// Gets the unique device id of the current device.
		/// </summary>
		public string UniqueDeviceId { get { return Settings.Secure.GetString(applicationContext.ContentResolver, Settings.Secure.AndroidId); } }

		/// <summary>
		/// Determines how many hours we are removed from UTC, based on the standard (non-DST) offset.
		/// For example, if the device is in Central Time Zone, then this method returns "-6".
		/// </summary>
		public int UTCTimeZoneOffsetInHours { get { return TimeZoneInfo.Local.BaseUtcOffset.Hours; } }

		/// <summary>
		/// Returns the type of operating system that this device is running.
		/// </summary>
		public DeviceOS OperatingSystem { get { return DeviceOS.Android; } }

		/// <summary>
		/// Gets the currently-configured UI language for this device.
		/// </summary>
		public SupportedLanguage CurrentUILanguage
		{
			get 
			{
				// Any ISO-639-2 language other than "spa" falls back to English.
				string lang = Locale.Default.ISO3Language;

				if (lang == "spa")
					return SupportedLanguage.Spanish;
				
				return SupportedLanguage.English;
			}
		}

		public bool DeviceIsRegisteredWithPushServices
		{
			// An empty or null Firebase token means the device has no push registration yet.
			get { return string.IsNullOrEmpty(FirebaseInstanceId.Instance.Token) == false; }
		}

		public Task<string> GetCurrentPushTokenAsync()
		{
			return Task.FromResult(FirebaseInstanceId.Instance.Token);
		}
	}
}
