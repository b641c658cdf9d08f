// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: the cursor type and the SQLite namespace the code imports.
using System;
using Android.Runtime;

namespace Android.Database
{
    public interface ICursor : IJavaObject { }
}

namespace Android.Database.Sqlite
{
    /// <summary>Only the namespace is imported by the code.</summary>
    public class SQLiteException : Java.Lang.RuntimeException { }
}
