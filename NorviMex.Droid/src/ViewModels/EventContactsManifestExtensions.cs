/*
 * Builds a copy of an EventContactsManifest that differs only in its contacts usage. Mutate wraps
 * the source in a MutableManifest, and SetContactsUsage records the new usage and returns the same
 * builder so calls can be chained. Freeze then creates a new manifest from the source's id, name
 * and allowance plus that usage, as in manifest.Mutate().SetContactsUsage(3).Freeze().
 */
using System;
using NorviMex.Common.DataModels.Contacts;

namespace NorviMex.Droid.ViewModels
{
    public static class EventContactsManifestExtensions
    {
        public static MutableManifest Mutate(this EventContactsManifest sourceManifest)
        {
            if (sourceManifest == null)
                throw new ArgumentNullException(nameof(sourceManifest));

            return new MutableManifest(sourceManifest);
        }

        public class MutableManifest
        {
            private EventContactsManifest sourceManifest;
            /// <summary>
            /// Starts at 0, not at the source's usage, so Freeze without a prior SetContactsUsage
            /// gives a manifest with usage 0.
            /// </summary>
            private int contactsUsage;

            public MutableManifest(EventContactsManifest sourceManifest)
            {
                if (sourceManifest == null)
                    throw new ArgumentNullException(nameof(sourceManifest));

                this.sourceManifest = sourceManifest;
            }

            public MutableManifest SetContactsUsage(int contactsUsage)
            {
                this.contactsUsage = contactsUsage;
                return this;
            }

            public EventContactsManifest Freeze()
            {
                // Each call builds a fresh manifest from the stored source, so Freeze can be
                // repeated after further SetContactsUsage calls.
                return new EventContactsManifest(sourceManifest.EventId, sourceManifest.EventName,
                    sourceManifest.ContactsAllowance, contactsUsage);
            }
        }
    }
}
