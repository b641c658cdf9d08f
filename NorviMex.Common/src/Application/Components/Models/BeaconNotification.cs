namespace NorviMex.Common.Application.Components.Models
{
    using DataModels;
    using DataModels.Notifications;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Represents a notification that is shown when a certain bacon is near the user in a certain event.
    /// </summary>
    public class BeaconNotification
    {
        /// <summary>
        /// Represents information that identifies a beacon.
        /// </summary>
        public class BeaconInfo
        {
            /// <summary>
            /// These JSON names must match the server's field names for deserialization.
            /// </summary>
            [JsonProperty("major")]
            public int Major { get; set; }
            [JsonProperty("minor")]
            public int Minor { get; set; }
            /// <summary>
            /// The private setter still works with JsonProperty, since Json.NET can set non-public
            /// setters on members marked this way.
            /// </summary>
            [JsonProperty("uuid")]
            public Guid Guid { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="NorviMex.Common.Application.Components.Models.BeaconNotification+BeaconInfo"/> class.
            /// </summary>
            /// <param name="major">Major.</param>
            /// <param name="minor">Minor.</param>
            /// <param name="guid">GUID.</param>
            public BeaconInfo(int major, int minor, Guid guid)
            {
                this.Major = major;
                this.Minor = minor;
                this.Guid = guid;
            }
        }

        /// <summary>
        /// Title of the notification.
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Message content of the notification.
        /// </summary>
        [JsonProperty("currentMessage")]
        public string Content { get; set; }

        /// <summary>
        /// Action link of the notification.
        /// </summary>
        /// <value>The link.</value>
        [JsonProperty("link")]
        public string Link { get; set; }

        /// <summary>
        /// Beacon information associated with the notification.
        /// </summary>
        [JsonProperty("beacon")]
        public BeaconInfo AssociatedBeacon { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NorviMex.Common.Application.Components.Models.BeaconNotification"/> class.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="content">Content.</param>
        /// <param name="link">Link.</param>
        /// <param name="associatedBeacon">Associated beacon.</param>
        public BeaconNotification(string title, string content, string link, BeaconInfo associatedBeacon)
        {
            // Title may be null or empty; content, link and beacon are required. An empty string
            // is also rejected with ArgumentNullException.
            if (string.IsNullOrEmpty(content))
                throw new ArgumentNullException("content");

            if (string.IsNullOrEmpty(link))
                throw new ArgumentNullException("link");

            if (associatedBeacon == null)
                throw new ArgumentNullException("associatedBeacon");

            this.Title = title;
            this.Content = content;
            this.Link = link;
            this.AssociatedBeacon = associatedBeacon;
        }

        /// <summary>
        /// Converts a <see cref="BeaconNotification"/> to a generic <see cref="NorviMexNotification{T}"/>.
        /// </summary>
        /// <returns>A <see cref="NorviMexNotification{T}"/> with string content.</returns>
        public NorviMexNotification<string> AsNotification()
        {
            // IssueDate is new DateTime(), which is DateTime.MinValue, not the current time.
            var norviMexNotification = new StringNorviMexNotification
            {
                Id = Guid.NewGuid(),
                Title = this.Title,
                Content = this.Content,
                Link = this.Link,
                IssueDate = new DateTime(),
                Type = NorviMexNotificationType.BeaconDetected
            };

            return norviMexNotification;
        }
    }
}
