using NorviMex.Common.DataModels;
using System.Threading.Tasks;

namespace NorviMex.Common.DataListeners
{
	/// <summary>
	/// Allows to listen to events subscription changes.
	/// </summary>
	public interface IEventSubscriptionsChangeListener
    {
        /// <summary>
        /// Notifies the user has subscribed to an event.
        /// </summary>
        /// <param name="vEvent">V event.</param>
        Task OnUserSubscribedToEventAsync(NorviMexEvent vEvent);
        
		/// <summary>
        /// Notifies that the user has unsuscribed from an event.
        /// </summary>
        /// <param name="vEvent">V event.</param>
        Task OnUserUnsubscribedFromEventAsync(NorviMexEvent vEvent);
    }
}
