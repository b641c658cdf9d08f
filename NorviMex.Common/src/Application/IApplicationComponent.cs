namespace NorviMex.Common.Application
{
    using System.Threading.Tasks;

    /// <summary>
    /// This interface should be implemented by classes that want to be notified
    /// about the platform's main life-cycle and indicates that it is an application component.
    /// </summary>
    public interface IApplicationComponent
    {
        /// <summary>
        /// Gets the name of the component, for debugging purposes.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Called when the application is starting.
        /// </summary>
        Task InitializeAsync();

        /// <summary>
        /// Called when the application is stopping.
        /// </summary>
        Task DisposeAsync();
    }
}
