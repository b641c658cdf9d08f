/*
 * Registers one Java package with TypeManager, pairing the package name with a callback that
 * resolves Java class names in that package to managed types through a lazily built table of name
 * pairs.
 */
using System;
using Java.Interop;

namespace Java.Interop {
    internal class __TypeRegistrations {
        /// <summary>
        /// Stays null until the first lookup fills it; each entry pairs a Java class name with a
        /// managed type name after a colon.
        /// </summary>
        private static string[] package_com_brariren_github_swipyrefreshlayout_library_mappings;

        public static void RegisterPackages () {
            TypeManager.RegisterPackages (
                new string[]{"com/brariren/github/swipyrefreshlayout/library"},
                new Converter<string, Type>[]{(Converter<string, Type>) lookup_com_brariren_github_swipyrefreshlayout_library_package});
        }

        /// <summary>
        /// Returns null when the table has no entry for javaType, otherwise loads the managed type
        /// by name with Type.GetType.
        /// </summary>
        static Type Lookup (string[] mappings, string javaType)
        {
            string t = TypeManager.LookupTypeMapping (mappings, javaType);
            if (t == null) {
                return null;
            }
            return Type.GetType (t);
        }

        static Type lookup_com_brariren_github_swipyrefreshlayout_library_package (string klass)
        {
            // Builds the table on the first call and reuses it afterwards.
            if (package_com_brariren_github_swipyrefreshlayout_library_mappings == null) {
                package_com_brariren_github_swipyrefreshlayout_library_mappings = new string[]{
                    "com/brariren/github/swipyrefreshlayout/library/BuildConfig:OrangeGangsters.Swipy.BuildConfig",
                    "com/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayout:OrangeGangsters.Swipy.SwipyRefreshLayout",
                    "com/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection:OrangeGangsters.Swipy.SwipyRefreshLayoutDirection",
                };
            }
            return Lookup (package_com_brariren_github_swipyrefreshlayout_library_mappings, klass);
        }

    }
}
