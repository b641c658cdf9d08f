namespace NorviMex.Common.Application
{
    /// <summary>
    /// Provides the interface through which life-cycle events are broadcast to
    /// all application components.
    /// </summary>
    public interface IApplicationDelegate
    {
        /// <summary>
        /// Initializes the application delegate.
        /// </summary>
        void OnApplicationStarting();

        /// <summary>
        /// Disposes the application delegate.
        /// </summary>
        void OnApplicationStopping();
    }
}
