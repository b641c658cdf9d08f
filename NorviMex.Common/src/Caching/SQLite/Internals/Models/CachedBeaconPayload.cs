/*
 * Stores a beacon notification as one flat row of the CachedBeaconPayloads table, tied to an event
 * by EventId. The constructor copies the notification's title, content and link, and its
 * associated beacon's Guid, Major and Minor, into columns. ToModel rebuilds a BeaconNotification
 * from those columns.
 */
using System;
using SQLite.Net.Attributes;
using NorviMex.Common.Application.Components.Models;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    [Table("CachedBeaconPayloads")]
    internal class CachedBeaconPayload
    {
        public long EventId { get; set; }

        public Guid BeaconGuid { get; set; }

        public string NotificationTitle { get; set; }

        public string NotificationContent { get; set; }

        public string NotificationLink { get; set; }

        public int Major { get; set; }

        public int Minor { get; set; }

        /// <summary>
        /// SQLite.Net uses this parameterless constructor to materialize rows read from the table.
        /// </summary>
        public CachedBeaconPayload() { }

        public CachedBeaconPayload(long eventId, BeaconNotification notification)
        {
            if (notification == null) { throw new ArgumentNullException("notification"); }

            this.EventId = eventId;
            this.NotificationTitle = notification.Title;
            this.NotificationContent = notification.Content;
            this.NotificationLink = notification.Link;
            // AssociatedBeacon is read without a null check, so the notification must carry a
            // beacon.
            var beaconInfo = notification.AssociatedBeacon;

            this.BeaconGuid = beaconInfo.Guid;
            this.Major = beaconInfo.Major;
            this.Minor = beaconInfo.Minor;
        }

        /// <summary>
        /// EventId stays on the row, and the rebuilt notification holds only the title, content,
        /// link and beacon.
        /// </summary>
        public BeaconNotification ToModel()
        {
            var associatedBeacon = new BeaconNotification.BeaconInfo(
                major: this.Major,
                minor: this.Minor,
                guid: this.BeaconGuid
                );

            return new BeaconNotification(
                title: this.NotificationTitle,
                content: this.NotificationContent,
                link: this.NotificationLink,
                associatedBeacon: associatedBeacon);
        }
    }
}
