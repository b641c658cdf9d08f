/*
 * Maps stored codes to display strings using the app's string-array resources, opens flag images
 * from assets, and hands out highlight colors in rotation. The name lookups return "" for empty,
 * unknown or out-of-range input, while the flag lookup throws ResourceNotFoundException. The color
 * array and rotating index are static, so every caller shares one sequence. The array is loaded
 * from resources on first use.
 */
using System;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics;
using NorviMex.Common.Exceptions;

namespace NorviMex.Droid.Utility
{
    public static class DataListsHelper
    {
        public static string GetCountryNameForCode(string countryCode, Context context)
        {
            if (String.IsNullOrEmpty(countryCode))
            {
                return "";
            }

            var countryCodesResource = context.Resources.GetStringArray(Resource.Array.campaign_country_codes);
            var countryNamesResource = context.Resources.GetStringArray(Resource.Array.campaign_countries);

            // Pairs codes and names by position, so both arrays must list countries in the same
            // order; if one is longer its extra entries are ignored, and with duplicate codes the
            // first match wins.
            var country = countryCodesResource.Zip(countryNamesResource, (code, name) => new {Code = code, Name = name})
                .FirstOrDefault(c => c.Code == countryCode);

            if (country != null)
            {
                return country.Name;
            }
            else
            {
                return "";
            }
        }

        public static string GetCompanySectorName(string companySectorCode, Context context)
        {
            if (String.IsNullOrEmpty(companySectorCode))
            {
                return "";
            }

            // The code is a zero-based index into the sector array: "2" gives the third item,
            // while "abc", "-1" or a number past the end give "".
            int companySectorIndex = 0;
            if (!int.TryParse(companySectorCode, out companySectorIndex) || companySectorIndex < 0)
            {
                return "";
            }

            var sectorsResource = context.Resources.GetStringArray(Resource.Array.company_sector_items);

            if (companySectorIndex >= sectorsResource.Length)
            {
                return "";
            }

            return sectorsResource.ElementAt(companySectorIndex);
        }

        public static Stream GetFlagIconFileStream(string countryCode, Context context)
        {
            if (!String.IsNullOrEmpty(countryCode))
            {
                try
                {
                    // The code is lowercased to form the asset path, so "ES" opens
                    // "CountryIcons/es.png"; a missing file raises Java.IO.IOException, which is
                    // swallowed so control reaches the throw below.
                    return context.Assets.Open("CountryIcons/" + countryCode.ToLowerInvariant() + ".png");
                }
                catch (Java.IO.IOException)
                {
                }
            }

            // Also reached directly when the country code is null or empty.
            throw new ResourceNotFoundException($"Flag for country code '{countryCode}' has not been found");
        }

        #region Highlight circle colors

        /// <summary>
        /// Cached from the resources of the first caller and kept for the life of the process.
        /// </summary>
        private static int[] highlightColorsArray = null;
        private static int highlightColorIndex = 0;

        public static Color GetNextHighlightColor(Context caller)
        {
            if (caller == null)
            {
                throw new ActivityNotFoundException(nameof(caller));
            }

            if (highlightColorsArray == null)
            {
                highlightColorsArray = caller.Resources.GetIntArray(Resource.Array.circle_highlight_colors);
            }

            // Post-increment then wrap: with three colors the calls return indices 0, 1, 2, 0, 1
            // and so on.
            int requestedColor = highlightColorsArray[highlightColorIndex++];
            if (highlightColorIndex >= highlightColorsArray.Length)
            {
                highlightColorIndex = 0;
            }

            // Formats the packed ARGB int as eight hex digits, so 0xFF2196F3 becomes "#FF2196F3"
            // and a low alpha keeps its leading zeros.
            return Color.ParseColor($"#{requestedColor.ToString("X8")}");
        }

        #endregion
        
    }
}
