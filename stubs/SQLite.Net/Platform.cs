// Stand-in for the attribute, interop and Xamarin.Android platform parts of SQLite.Net-PCL that the
// app names; the database work itself is in SQLiteConnection.cs.
using System;

namespace SQLite.Net.Attributes
{
    /// <summary>
    /// Names the table a class is stored in; without it the class name is used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute for the given table name.
        /// </summary>
        public TableAttribute(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// The table name.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Names the column a property is stored in; without it the property name is used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute for the given column name.
        /// </summary>
        public ColumnAttribute(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// The column name.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Marks the property that Update and Delete identify a row by.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }
}

namespace SQLite.Net.Interop
{
    /// <summary>
    /// The platform a connection runs on; Microsoft.Data.Sqlite finds its native library itself.
    /// </summary>
    public interface ISQLitePlatform
    {
    }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    /// <summary>
    /// The Android platform marker passed to the connection.
    /// </summary>
    public class SQLitePlatformAndroid : SQLite.Net.Interop.ISQLitePlatform
    {
    }

    /// <summary>
    /// The library's resource ids, which the app's resource designer assigns at start.
    /// </summary>
    public partial class Resource
    {
        /// <summary>
        /// String resource ids.
        /// </summary>
        public partial class String
        {
            /// <summary>Id of the ApplicationName string.</summary>
            public static int ApplicationName;

            /// <summary>Id of the Hello string.</summary>
            public static int Hello;
        }
    }
}
