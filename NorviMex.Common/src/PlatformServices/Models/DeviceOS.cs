namespace NorviMex.Common.PlatformServices.Models
{
    /// <summary>
    /// Device OS enumeration.
    /// </summary>
    public enum DeviceOS
    {
        /// <summary>
        /// Unknown is the zero default.
        /// </summary>
        Unknown,
        Android,
        iOS
    }
}
