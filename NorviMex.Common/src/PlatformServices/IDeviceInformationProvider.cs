using System.Threading.Tasks;
using NorviMex.Common.Internationalization;
using NorviMex.Common.PlatformServices.Models;


namespace NorviMex.Common.PlatformServices
{
	/// <summary>
	/// Platform-agnostic interface for retrieving device information,
	/// such as device OS, OS version, unique device id and locale.
	/// </summary>
	public interface IDeviceInformationProvider
    {
        /// <summary>
        /// Current locale UI code (i.e. de_US, de_ES).
        /// </summary>
        string CurrentLocaleCode { get; }

        /// <summary>
        /// Unique device identifier. This is accessible without special permissions,
        /// as unique device IDs are obtained differently in each platform. In iOS,
        /// identifierForVendor is provided. In Android the AndroidId is used. Since we
        /// might not have an installed Google account, we cannot use the IMEI instead.
        /// </summary>
        string UniqueDeviceId { get; }

        /// <summary>
        /// Device UTC offset in hours.
        /// </summary>
        int UTCTimeZoneOffsetInHours { get; }

        /// <summary>
        /// Gets the type of the device operative system.
        /// </summary>
        DeviceOS OperatingSystem { get; }

        /// <summary>
        /// Gets the current UI language.
        /// </summary>
        SupportedLanguage CurrentUILanguage { get; }

        /// <summary>
        /// True if push services (GCM/APNS) are available on this device.
        /// </summary>
        bool DeviceIsRegisteredWithPushServices { get; }

        /// <summary>
        /// Gets the device current push token.
        /// </summary>
        /// <returns>The current push token, asynchronously.</returns>
        Task<string> GetCurrentPushTokenAsync();

        /// <summary>
        /// [PATCH] This flags Internet connection status. This is only
        /// working now on Android, as we rely on Xamarin.Connectivity
        /// for iOS implementation.
        /// </summary>
        bool InternetConnectionAvailable { get; }

        /// <summary>
        /// Determines whether the application should sync automatically.
        /// </summary>
        bool AutomaticSyncEnabled { get; }
    }
}
