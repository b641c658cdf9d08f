// Stand-in for SQLite.Net-PCL's SQLiteConnection and TableQuery<T> (the package is not served by any
// registry), handing the work on to Microsoft.Data.Sqlite. Rows are mapped to objects by reflection
// (column = property name or [Column] name; a Guid is stored as TEXT) and Table<T>() queries are
// filtered and ordered in memory with the compiled expressions.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLite.Net.Attributes;
using SQLite.Net.Interop;

namespace SQLite.Net
{
    /// <summary>
    /// One open connection to a database file. Every call holds the connection's lock, so calls
    /// from several threads run one at a time.
    /// </summary>
    public class SQLiteConnection
    {
        private static readonly ConcurrentDictionary<Type, TableMap> Maps = new ConcurrentDictionary<Type, TableMap>();

        private readonly SqliteConnection connection;

        // Per table: the column that is the table's INTEGER PRIMARY KEY (the rowid), or null.
        private readonly Dictionary<string, string> rowIdColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private readonly object gate = new object();

        /// <summary>
        /// Opens the database file, creating it when it does not exist.
        /// </summary>
        public SQLiteConnection(ISQLitePlatform platform, string databasePath)
        {
            if (platform == null) { throw new ArgumentNullException(nameof(platform)); }

            var builder = new SqliteConnectionStringBuilder { DataSource = databasePath, Mode = SqliteOpenMode.ReadWriteCreate };
            this.connection = new SqliteConnection(builder.ToString());
            this.connection.Open();
        }

        /// <summary>
        /// A query over the table of <typeparamref name="T"/>.
        /// </summary>
        public TableQuery<T> Table<T>() where T : class
        {
            return new TableQuery<T>(this, new Func<T, bool>[0], null);
        }

        /// <summary>
        /// Creates the table of <typeparamref name="T"/> with its mapped columns unless it exists.
        /// </summary>
        public int CreateTable<T>() where T : class
        {
            var map = MapOf(typeof(T));
            var columns = map.Columns.Select(c => Quote(c.Name) + " " + SqlType(c.Property.PropertyType) + (c.IsPrimaryKey ? " PRIMARY KEY" : ""));
            return this.Execute("CREATE TABLE IF NOT EXISTS " + Quote(map.Table) + " (" + string.Join(", ", columns) + ")");
        }

        /// <summary>
        /// Runs a statement whose <c>?</c> placeholders take <paramref name="args"/> in order; returns the rows changed.
        /// </summary>
        public int Execute(string query, params object[] args)
        {
            lock (this.gate)
            {
                // The statement may change a table's keys, so they are read again afterwards.
                this.rowIdColumns.Clear();
                return this.Run(Positional(query), args);
            }
        }

        /// <summary>
        /// Runs a query whose <c>?</c> placeholders take <paramref name="args"/> in order; returns its first value.
        /// </summary>
        public T ExecuteScalar<T>(string query, params object[] args)
        {
            lock (this.gate)
            {
                using (var command = this.Command(Positional(query), args))
                {
                    var value = command.ExecuteScalar();
                    return value == null || value is DBNull ? default(T) : (T)FromDb(value, typeof(T));
                }
            }
        }

        /// <summary>
        /// Inserts a row. A null long? property whose column is the table's INTEGER PRIMARY KEY
        /// receives the new row id.
        /// </summary>
        public int Insert(object obj)
        {
            return this.InsertRow(obj, "INSERT");
        }

        /// <summary>
        /// Inserts a row, replacing any row that has the same unique or primary key in the table.
        /// </summary>
        public int InsertOrReplace(object obj)
        {
            return this.InsertRow(obj, "INSERT OR REPLACE");
        }

        /// <summary>
        /// Inserts every object, by default all or none.
        /// </summary>
        public int InsertAll(IEnumerable objects, bool runInTransaction = true)
        {
            lock (this.gate)
            {
                Func<int> insert = () => objects.Cast<object>().Sum(obj => this.Insert(obj));
                return runInTransaction ? this.InTransaction(insert) : insert();
            }
        }

        /// <summary>
        /// Inserts or replaces every object, all or none.
        /// </summary>
        public int InsertOrReplaceAll(IEnumerable objects)
        {
            lock (this.gate)
            {
                return this.InTransaction(() => objects.Cast<object>().Sum(obj => this.InsertOrReplace(obj)));
            }
        }

        /// <summary>
        /// Writes every column of the row identified by the [PrimaryKey] property.
        /// </summary>
        public int Update(object obj)
        {
            if (obj == null) { return 0; }

            var map = MapOf(obj.GetType());
            var key = map.PrimaryKey();
            var columns = map.Columns.Where(c => c != key).ToList();
            var sql = "UPDATE " + Quote(map.Table) + " SET " + string.Join(", ", columns.Select((c, i) => Quote(c.Name) + " = @p" + i)) +
                      " WHERE " + Quote(key.Name) + " = @p" + columns.Count;
            var values = columns.Concat(new[] { key }).Select(c => c.Property.GetValue(obj)).ToArray();

            lock (this.gate)
            {
                return this.Run(sql, values);
            }
        }

        /// <summary>
        /// Deletes the row identified by the [PrimaryKey] property.
        /// </summary>
        public int Delete(object obj)
        {
            var map = MapOf(obj.GetType());
            var key = map.PrimaryKey();

            lock (this.gate)
            {
                return this.Run("DELETE FROM " + Quote(map.Table) + " WHERE " + Quote(key.Name) + " = @p0", key.Property.GetValue(obj));
            }
        }

        /// <summary>
        /// Begins a transaction; inside one it sets a savepoint instead.
        /// </summary>
        public void BeginTransaction()
        {
            lock (this.gate)
            {
                this.Run(this.IsInTransaction ? "SAVEPOINT nested" : "BEGIN");
            }
        }

        /// <summary>
        /// Commits the whole transaction, if one is open.
        /// </summary>
        public void Commit()
        {
            lock (this.gate)
            {
                if (this.IsInTransaction) { this.Run("COMMIT"); }
            }
        }

        /// <summary>
        /// Rolls back the whole transaction, if one is open.
        /// </summary>
        public void Rollback()
        {
            lock (this.gate)
            {
                if (this.IsInTransaction) { this.Run("ROLLBACK"); }
            }
        }

        /// <summary>
        /// Every row of the table of <typeparamref name="T"/> with its rowid.
        /// </summary>
        internal List<KeyValuePair<long, T>> Rows<T>() where T : class
        {
            var map = MapOf(typeof(T));
            var rows = new List<KeyValuePair<long, T>>();

            lock (this.gate)
            {
                using (var command = this.Command("SELECT rowid, * FROM " + Quote(map.Table)))
                using (var reader = command.ExecuteReader())
                {
                    var columns = Enumerable.Range(0, reader.FieldCount)
                        .Select(i => i == 0 ? null : map.Columns.FirstOrDefault(c => string.Equals(c.Name, reader.GetName(i), StringComparison.OrdinalIgnoreCase)))
                        .ToArray();
                    while (reader.Read())
                    {
                        var row = (T)Activator.CreateInstance(typeof(T), true);
                        for (int i = 1; i < columns.Length; i++)
                        {
                            if (columns[i] != null && !reader.IsDBNull(i))
                            {
                                columns[i].Property.SetValue(row, FromDb(reader.GetValue(i), columns[i].Property.PropertyType));
                            }
                        }

                        rows.Add(new KeyValuePair<long, T>(reader.GetInt64(0), row));
                    }
                }
            }

            return rows;
        }

        /// <summary>
        /// Deletes the rows of the table of <typeparamref name="T"/> that match, by their rowids.
        /// </summary>
        internal int DeleteRows<T>(Func<T, bool> match) where T : class
        {
            lock (this.gate)
            {
                var rowIds = this.Rows<T>().Where(row => match(row.Value)).Select(row => row.Key).ToList();
                var sql = "DELETE FROM " + Quote(MapOf(typeof(T)).Table) + " WHERE rowid = @p0";
                return rowIds.Count == 0 ? 0 : this.InTransaction(() => rowIds.Sum(rowId => this.Run(sql, rowId)));
            }
        }

        private bool IsInTransaction => SQLitePCL.raw.sqlite3_get_autocommit(this.connection.Handle) == 0;

        private int InsertRow(object obj, string verb)
        {
            if (obj == null) { return 0; }

            var map = MapOf(obj.GetType());

            lock (this.gate)
            {
                var rowIdColumn = this.RowIdColumn(map.Table);
                var generated = map.Columns.FirstOrDefault(c => c.Property.PropertyType == typeof(long?) &&
                                                                string.Equals(c.Name, rowIdColumn, StringComparison.OrdinalIgnoreCase) &&
                                                                c.Property.GetValue(obj) == null);
                var columns = map.Columns.Where(c => c != generated).ToList();
                var sql = verb + " INTO " + Quote(map.Table) + (columns.Count == 0 ? " DEFAULT VALUES" :
                          " (" + string.Join(", ", columns.Select(c => Quote(c.Name))) + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")");
                var count = this.Run(sql, columns.Select(c => c.Property.GetValue(obj)).ToArray());
                if (generated != null)
                {
                    generated.Property.SetValue(obj, this.ExecuteScalar<long>("SELECT last_insert_rowid()"));
                }

                return count;
            }
        }

        // Runs the work in a transaction, or in a savepoint inside an open one; undoes it on failure.
        private TResult InTransaction<TResult>(Func<TResult> work)
        {
            var nested = this.IsInTransaction;
            this.Run(nested ? "SAVEPOINT nested" : "BEGIN");
            try
            {
                var result = work();
                this.Run(nested ? "RELEASE nested" : "COMMIT");
                return result;
            }
            catch
            {
                if (this.IsInTransaction) { this.Run(nested ? "ROLLBACK TO nested; RELEASE nested" : "ROLLBACK"); }
                throw;
            }
        }

        private string RowIdColumn(string table)
        {
            if (this.rowIdColumns.TryGetValue(table, out var name)) { return name; }

            var keys = new List<KeyValuePair<string, string>>();
            var exists = false;
            using (var command = this.Command("SELECT name, type, pk FROM pragma_table_info(@p0)", table))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    exists = true;
                    if (reader.GetInt64(2) > 0) { keys.Add(new KeyValuePair<string, string>(reader.GetString(0), reader.GetString(1))); }
                }
            }

            name = keys.Count == 1 && string.Equals(keys[0].Value, "INTEGER", StringComparison.OrdinalIgnoreCase) ? keys[0].Key : null;
            if (exists) { this.rowIdColumns[table] = name; }
            return name;
        }

        private int Run(string sql, params object[] values)
        {
            using (var command = this.Command(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        private SqliteCommand Command(string sql, params object[] values)
        {
            var command = this.connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < (values?.Length ?? 0); i++)
            {
                command.Parameters.AddWithValue("@p" + i, ToDb(values[i]));
            }

            return command;
        }

        // Turns each ? placeholder outside quotes into @p0, @p1, ...
        private static string Positional(string sql)
        {
            var text = new StringBuilder();
            var quote = '\0';
            var count = 0;
            foreach (var ch in sql)
            {
                if (quote != '\0') { quote = ch == quote ? '\0' : quote; }
                else if (ch == '\'' || ch == '"' || ch == '`') { quote = ch; }
                else if (ch == '[') { quote = ']'; }
                else if (ch == '?') { text.Append("@p").Append(count++); continue; }
                text.Append(ch);
            }

            return text.ToString();
        }

        private static object ToDb(object value)
        {
            if (value == null) { return DBNull.Value; }
            if (value is Guid) { return value.ToString(); }
            if (value is bool) { return (bool)value ? 1L : 0L; }
            if (value is Enum) { return Convert.ToInt64(value, CultureInfo.InvariantCulture); }
            return value;
        }

        private static object FromDb(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(Guid)) { return value is byte[] bytes ? new Guid(bytes) : Guid.Parse(Convert.ToString(value, CultureInfo.InvariantCulture)); }
            if (target == typeof(bool)) { return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0; }
            if (target.IsEnum) { return Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture)); }
            if (target == typeof(byte[]) || target == typeof(object)) { return value; }
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        private static string SqlType(Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(string) || target == typeof(Guid)) { return "TEXT"; }
            if (target == typeof(double) || target == typeof(float) || target == typeof(decimal)) { return "REAL"; }
            return target == typeof(byte[]) ? "BLOB" : "INTEGER";
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static TableMap MapOf(Type type)
        {
            return Maps.GetOrAdd(type, t => new TableMap
            {
                Table = t.GetCustomAttribute<TableAttribute>(true)?.Name ?? t.Name,
                Columns = t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.GetGetMethod() != null && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0)
                    .Select(p => new ColumnMap
                    {
                        Name = p.GetCustomAttribute<ColumnAttribute>(true)?.Name ?? p.Name,
                        Property = p,
                        IsPrimaryKey = p.IsDefined(typeof(PrimaryKeyAttribute), true),
                    })
                    .ToArray(),
            });
        }

        private sealed class TableMap
        {
            internal string Table;
            internal ColumnMap[] Columns;

            internal ColumnMap PrimaryKey()
            {
                return this.Columns.FirstOrDefault(c => c.IsPrimaryKey) ??
                       throw new NotSupportedException("Cannot identify a row of " + this.Table + ": it has no [PrimaryKey] property");
            }
        }

        private sealed class ColumnMap
        {
            internal string Name;
            internal PropertyInfo Property;
            internal bool IsPrimaryKey;
        }
    }

    /// <summary>
    /// A query over one table. Enumerating it loads the table's rows and applies the filters and
    /// the order in memory.
    /// </summary>
    public class TableQuery<T> : IEnumerable<T> where T : class
    {
        private readonly SQLiteConnection connection;
        private readonly Func<T, bool>[] filters;
        private readonly Func<IEnumerable<T>, IOrderedEnumerable<T>> order;

        internal TableQuery(SQLiteConnection connection, Func<T, bool>[] filters, Func<IEnumerable<T>, IOrderedEnumerable<T>> order)
        {
            this.connection = connection;
            this.filters = filters;
            this.order = order;
        }

        /// <summary>
        /// The rows of this query that also match <paramref name="predExpr"/>.
        /// </summary>
        public TableQuery<T> Where(Expression<Func<T, bool>> predExpr)
        {
            return new TableQuery<T>(this.connection, this.filters.Concat(new[] { predExpr.Compile() }).ToArray(), this.order);
        }

        /// <summary>
        /// Orders by the key ascending, after any earlier order.
        /// </summary>
        public TableQuery<T> OrderBy<U>(Expression<Func<T, U>> orderExpr)
        {
            var key = orderExpr.Compile();
            var earlier = this.order;
            return new TableQuery<T>(this.connection, this.filters, earlier == null ? rows => rows.OrderBy(key) : (Func<IEnumerable<T>, IOrderedEnumerable<T>>)(rows => earlier(rows).ThenBy(key)));
        }

        /// <summary>
        /// Orders by the key descending, after any earlier order.
        /// </summary>
        public TableQuery<T> OrderByDescending<U>(Expression<Func<T, U>> orderExpr)
        {
            var key = orderExpr.Compile();
            var earlier = this.order;
            return new TableQuery<T>(this.connection, this.filters, earlier == null ? rows => rows.OrderByDescending(key) : (Func<IEnumerable<T>, IOrderedEnumerable<T>>)(rows => earlier(rows).ThenByDescending(key)));
        }

        /// <summary>
        /// The first row of this query, or null.
        /// </summary>
        public T FirstOrDefault()
        {
            return Enumerable.FirstOrDefault(this);
        }

        /// <summary>
        /// Deletes the rows of this query that match <paramref name="predExpr"/>; returns how many.
        /// </summary>
        public int Delete(Expression<Func<T, bool>> predExpr)
        {
            var predicate = predExpr.Compile();
            return this.connection.DeleteRows<T>(row => this.Matches(row) && predicate(row));
        }

        /// <summary>
        /// Loads the rows now and enumerates the matching ones in order.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            var rows = this.connection.Rows<T>().Select(row => row.Value).Where(this.Matches);
            return (this.order == null ? rows : this.order(rows)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private bool Matches(T row)
        {
            return this.filters.All(filter => filter(row));
        }
    }
}
