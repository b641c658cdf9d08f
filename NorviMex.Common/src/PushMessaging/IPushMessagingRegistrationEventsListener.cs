using NorviMex.Common.DataModels;


namespace NorviMex.Common.PushMessaging
{
	/// <summary>
	/// Generic listener for events fired when the device has been 
	/// registered to push messaging services.
	/// </summary>
	public interface IPushMessagingRegistrationEventsListener
    {
        /// <summary>
        /// Called when the current device has registered to push messaging
		/// services.
        /// </summary>
        void OnPushMessagingRegistration();

        /// <summary>
        /// Called when the current device has been deregistered from
        /// push messaging services.
        /// </summary>
        void OnPushMessagingDeregistration();
    }
}
