// Stand-in for System.Data.SqlServerCe (SQL Server Compact): commands and result sets on SQLite.
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    [Flags]
    public enum ResultSetOptions
    {
        None = 0,
        Updatable = 1,
        Scrollable = 2,
        Sensitive = 4,
        Insensitive = 8,
    }

    public class SqlCeCommand : IDisposable
    {
        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public SqlCeConnection Connection { get; set; }

        /// <summary>The transaction the command runs in: on SQLite, the one pending on its connection.</summary>
        public SqlCeTransaction Transaction { get; set; }

        public string CommandText { get; set; }

        /// <summary>The command's named values (@name), bound by name on SQLite.</summary>
        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        // SQL CE の IDENTITY 列を SQLite の自動採番キーに、uniqueidentifier 列を GUID として比べる列にする
        private static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"\buniqueidentifier\b", "uniqueidentifier COLLATE " + GuidCollation.Name, RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s*(NOT\s+NULL\s+)?PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        }

        internal SqliteCommand CreateInner(string sql)
        {
            if (Connection?.Inner == null)
            {
                throw new InvalidOperationException("The connection is not open.");
            }
            var command = Connection.Inner.CreateCommand();
            command.CommandText = sql;
            command.Transaction = Connection.PendingTransaction;
            foreach (var parameter in Parameters)
            {
                command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (var command = CreateInner(ToSqlite(CommandText)))
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (var command = CreateInner(CommandText))
            {
                object value = command.ExecuteScalar();
                // Every integer from SQLite arrives as long and is turned into int here, which
                // throws OverflowException outside the Int32 range. The public class returns the
                // column's own type, such as Int64 for a bigint column.
                return value is long ? (object)Convert.ToInt32(value) : value;
            }
        }

        /// <summary>
        /// The options are ignored here and only SELECT * FROM one table is accepted, anything else
        /// throwing NotSupportedException. The public SqlCeCommand runs any query and gives the
        /// result set the scrolling and updating that the options ask for.
        /// </summary>
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            Match select = Regex.Match(CommandText, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!select.Success)
            {
                throw new NotSupportedException("A result set is read by SELECT * FROM table: " + CommandText);
            }
            return new SqlCeResultSet(this, select.Groups[1].Value, select.Groups[2].Value);
        }

        /// <summary>
        /// Dispose does nothing here, while the public class releases the command's resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class SqlCeParameterCollection : Dictionary<string, object>
    {
        /// <summary>
        /// AddWithValue returns nothing here, while the public collection's AddWithValue returns
        /// the SqlCeParameter it adds.
        /// </summary>
        public void AddWithValue(string parameterName, object value) => Add(parameterName, value);
    }

    /// <summary>Compares uniqueidentifier values as GUIDs, case ignored, as SQL Server Compact does.</summary>
    [SqliteFunction(Name = Name, FuncType = FunctionType.Collation)]
    internal class GuidCollation : SqliteFunction
    {
        internal const string Name = "GUID";

        private static string Normalize(string value) => Guid.TryParse(value, out Guid guid) ? guid.ToString() : value.ToLowerInvariant();

        public override int Compare(string param1, string param2) => string.CompareOrdinal(Normalize(param1), Normalize(param2));
    }

    /// <summary>A record whose values are set by column position.</summary>
    public class SqlCeUpdatableRecord
    {
        internal readonly object[] Values;
        internal readonly bool[] Changed;

        internal SqlCeUpdatableRecord(object[] values)
        {
            Values = values;
            Changed = new bool[values.Length];
        }

        private void Set(int ordinal, object value)
        {
            Values[ordinal] = value;
            Changed[ordinal] = true;
        }

        public void SetInt32(int ordinal, int value) => Set(ordinal, value);

        public void SetGuid(int ordinal, Guid value) => Set(ordinal, value.ToString());

        public void SetString(int ordinal, string value) => Set(ordinal, value);
    }

    /// <summary>
    /// The rows of one table that a SELECT read; the current row is updated or deleted, and new
    /// records are inserted, in that table by column position.
    /// </summary>
    public class SqlCeResultSet : IDisposable
    {
        private readonly SqlCeCommand m_command;
        private readonly string m_table;
        private readonly string[] m_columns;
        private readonly List<long> m_rowIds = new List<long>();
        private readonly List<SqlCeUpdatableRecord> m_rows = new List<SqlCeUpdatableRecord>();
        private int m_position = -1;

        internal SqlCeResultSet(SqlCeCommand command, string table, string condition)
        {
            m_command = command;
            m_table = table;
            var columns = new List<string>();
            using (var info = command.CreateInner("PRAGMA table_info(" + table + ")"))
            using (var reader = info.ExecuteReader())
            {
                while (reader.Read())
                {
                    columns.Add(reader.GetString(1));
                }
            }
            m_columns = columns.ToArray();
            using (var select = command.CreateInner("SELECT rowid, " + string.Join(", ", m_columns) + " FROM " + table + condition))
            using (var reader = select.ExecuteReader())
            {
                while (reader.Read())
                {
                    m_rowIds.Add(reader.GetInt64(0));
                    m_rows.Add(new SqlCeUpdatableRecord(Enumerable.Range(1, m_columns.Length).Select(i => reader.GetValue(i)).ToArray()));
                }
            }
        }

        private SqlCeUpdatableRecord Current
        {
            get
            {
                if (m_position < 0 || m_position >= m_rows.Count)
                {
                    throw new InvalidOperationException("No current row.");
                }
                return m_rows[m_position];
            }
        }

        public bool ReadFirst()
        {
            m_position = 0;
            return m_rows.Count > 0;
        }

        public bool Read()
        {
            m_position++;
            return m_position < m_rows.Count;
        }

        private object Value(int ordinal)
        {
            object value = Current.Values[ordinal];
            if (value == null || value is DBNull)
            {
                throw new SqlNullValueException();
            }
            return value;
        }

        public int GetInt32(int ordinal) => Convert.ToInt32(Value(ordinal));

        public Guid GetGuid(int ordinal)
        {
            object value = Value(ordinal);
            return value is Guid ? (Guid)value : value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
        }

        public string GetString(int ordinal) => Convert.ToString(Value(ordinal));

        public void SetInt32(int ordinal, int value) => Current.SetInt32(ordinal, value);

        public void SetGuid(int ordinal, Guid value) => Current.SetGuid(ordinal, value);

        public void SetString(int ordinal, string value) => Current.SetString(ordinal, value);

        public SqlCeUpdatableRecord CreateRecord()
        {
            return new SqlCeUpdatableRecord(new object[m_columns.Length]);
        }

        private int Execute(string sql, SqlCeUpdatableRecord record)
        {
            using (var command = m_command.CreateInner(sql))
            {
                for (int i = 0; i < m_columns.Length; i++)
                {
                    if (record.Changed[i])
                    {
                        command.Parameters.AddWithValue("@p" + i, record.Values[i] ?? DBNull.Value);
                    }
                }
                return command.ExecuteNonQuery();
            }
        }

        private IEnumerable<int> ChangedColumns(SqlCeUpdatableRecord record)
        {
            return Enumerable.Range(0, m_columns.Length).Where(i => record.Changed[i]);
        }

        public void Update()
        {
            var record = Current;
            if (record.Changed.Any(changed => changed))
            {
                Execute("UPDATE " + m_table + " SET " + string.Join(", ", ChangedColumns(record).Select(i => m_columns[i] + " = @p" + i))
                    + " WHERE rowid = " + m_rowIds[m_position], record);
            }
            Array.Clear(record.Changed, 0, record.Changed.Length);
        }

        public void Delete()
        {
            Execute("DELETE FROM " + m_table + " WHERE rowid = " + m_rowIds[m_position], CreateRecord());
        }

        public void Insert(SqlCeUpdatableRecord record)
        {
            var columns = ChangedColumns(record).ToList();
            Execute("INSERT INTO " + m_table + " (" + string.Join(", ", columns.Select(i => m_columns[i])) + ") VALUES ("
                + string.Join(", ", columns.Select(i => "@p" + i)) + ")", record);
        }

        /// <summary>
        /// Close and Dispose do nothing here, while the public result set closes its cursor.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
