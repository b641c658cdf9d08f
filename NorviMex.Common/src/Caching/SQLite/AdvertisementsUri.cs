namespace NorviMex.Common.Caching.SQLite
{
    /// <summary>
    /// A value type, so copies are independent and a default instance has UserId 0 and a null base.
    /// </summary>
    public struct AdvertisementsUri
    {
        /// <summary>
        /// The unique identifier for the user to iterate over usable advertisements.
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// The base URI for all web-service calls.
        /// </summary>
        public string WebServiceBase { get; set; }
    }
}
