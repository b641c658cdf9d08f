using System.Collections.Generic;


namespace NorviMex.Common.Instrumentation
{
	/// <summary>
	/// Simple instrumentation interface defining methods to set up tracking events
	/// for applications.
	/// </summary>
	public interface IInstrumentationSink
    {
        /// <summary>
        /// Tracks a given event with an optional set of properties to bind to it.
        /// </summary>
        /// <param name="instEvent">Event to log.</param>
        /// <param name="properties">Dictionary of properties.</param>
        void Track(InstrumentationEvent instEvent, IDictionary<string, object> properties = null);

        /// <summary>
        /// Sets a given screen as the current one.
        /// </summary>
        /// <param name="screen">Screen.</param>
        /// <param name="properties">Dictionary of properties.</param>
        void Screen(ScreenName screen, IDictionary<string, object> properties = null);
    }

    /// <summary>
    /// Simple facade that exposes data types for common context constants used in instrumentation
    /// events to avoid multiple definitions of the same constant.
    /// </summary>
    public static class InstrumentationExtras
	{
        /// <summary>
        /// The ExhibitorName key is sent as "ExhibitorId", so the property name differs from its
        /// value.
        /// </summary>
        public const string EventId = "EventId";
		public const string ExhibitorName = "ExhibitorId";
		public const string ExhibitorStand = "ExhibitorStand";
		public const string AdvertisementId = "AdvertisementId";
		public const string AdvertisementUrl = "AdvertisementUrl";
        public const string UserName = "UserName";
        public const string UserEmail = "UserEmail";
		public const string OS = "OperatingSystem";
	}
}
