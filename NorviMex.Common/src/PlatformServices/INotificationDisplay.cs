using System;
using NorviMex.Common.DataModels;

namespace NorviMex.Common.PlatformServices
{
	/// <summary>
	/// Device-specific notification display.
	/// Provides a basic notification mechanism.
	/// </summary>
	public interface INotificationDisplay
	{
		/// <summary>
		/// Shows a notification on the device, either from a NorviMexNotification or from a title,
		/// contents and link.
		/// </summary>
		void ShowNotification(NorviMexNotification<string> notification);

		void ShowNotification(String title, String contents, String link);

	}
}
