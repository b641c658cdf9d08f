/*
 * Maps country codes to flag drawables loaded from the app's "CountryIcons" assets and keeps each
 * loaded drawable in a per-instance dictionary so later requests skip the asset read. When a code
 * is null or its file cannot be opened, a shared unknown-flag drawable is loaded once and
 * returned, or null if that asset is missing too.
 */
using Android.Content;
using Android.Graphics.Drawables;
using System;
using System.Collections.Generic;
using System.IO;

namespace NorviMex.Droid.Adapters.ViewHolders.Utility
{
    public class FlagIconCache
    {
        Dictionary<string, Drawable> iconCache;
        Drawable unknownFlagDrawable;
        Context owner;

        public FlagIconCache(Context owner)
        {
            if (owner == null)
            {
                throw new ActivityNotFoundException(nameof(owner));
            }

            this.owner = owner;
            iconCache = new Dictionary<string, Drawable>();
        }

        public Drawable GetFlagIcon(string countryCode)
        {
            // Lowercasing lets "US" and "us" share one cache entry and the same file name.
            countryCode = countryCode?.ToLowerInvariant();
            // Load the drawable from the cache if it's already there
            if (countryCode != null && iconCache.ContainsKey(countryCode))
            {
                return iconCache[countryCode];
            }

            Stream s = null;
            try
            {
                // Attempt to open the drawable from the embedded assets
                if (countryCode != null)
                {
                    // For example, "US" opens "CountryIcons/us.png".
                    s = owner.Assets.Open("CountryIcons/" + countryCode + ".png");
                }
            }
            catch (Exception)
            {
            }

            // If we found the drawable, load it and return it
            if (s != null)
            {
                Drawable d = Drawable.CreateFromStream(s, countryCode);
                // Only successful loads are cached, so a code without a file retries the asset
                // open on every call.
                iconCache.Add(countryCode, d);
                return d;
            }

            // Return the unknown flag if the drawable wasn't found
            if (unknownFlagDrawable == null)
            {
                try
                {
                    // Any open failure in either try block leaves s null, which routes the call to
                    // the fallback or to null.
                    s = owner.Assets.Open("CountryIcons/unknown.png");
                }
                catch (Exception)
                {
                }

                if (s != null)
                {
                    unknownFlagDrawable = Drawable.CreateFromStream(s, "unknown");
                }
                else
                {
                    // Nothing is stored here, so the unknown asset is tried again on the next
                    // call.
                    return null;
                }
            }

            return unknownFlagDrawable;
        }
    }
}
