/*
 * Reads an embedded resource from a given assembly as text, either synchronously or
 * asynchronously. Both paths open the stream through one helper that turns a missing resource into
 * ArgumentException, and both dispose the reader and stream once reading ends.
 */
using System;
using System.Reflection;
using System.IO;
using System.Threading.Tasks;

namespace NorviMex.Common.Utility
{
    public static class EmbeddedResourceReader
    {
        public static string ReadEmbeddedResourceAsString(Assembly assembly, string resourceId)
        {
            string resourceString;
            using (var resourceStream = GetEmbeddedResourceStream(assembly, resourceId))
            using (var contentsReader = new StreamReader(resourceStream))
            {
                resourceString = contentsReader.ReadToEnd();
            }

            return resourceString;
        }

        public static async Task<string> ReadEmbeddedResourceAsStringAsync(Assembly assembly, string resourceId)
        {
            using (var resourceStream = GetEmbeddedResourceStream(assembly, resourceId))
            using (var contentsReader = new StreamReader(resourceStream))
            {
                // Awaited inside the using blocks, so the stream stays open until reading has
                // finished.
                return await contentsReader.ReadToEndAsync();
            }
        }

        private static Stream GetEmbeddedResourceStream(Assembly assembly, string resourceId)
        {
            var resourceStream = assembly.GetManifestResourceStream(resourceId);

            if (resourceStream == null)
            {
                throw new ArgumentException("The resource id did not match any resource or the resource matched is not public", "resourceId");
            }

            return resourceStream;
        }
    }
}
