// Stands in for SqlCeCommand, SqlCeParameter, SqlCeParameterCollection and SqlCeDataReader of
// Microsoft SQL Server Compact. Each statement runs on SQLite after the few rewrites the
// program's SQL Compact dialect needs; values come back with the .NET types SQL Compact gives.
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand
    {
        // DateTime values are stored as sortable text, so that order by, between and = compare them.
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public SqlCeCommand() { Parameters = new SqlCeParameterCollection(); }
        public SqlCeCommand(string commandText) : this() { CommandText = commandText; }
        public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText) { Connection = connection; }

        public string CommandText { get; set; }
        public SqlCeConnection Connection { get; set; }
        public SqlCeParameterCollection Parameters { get; private set; }

        // SQLite prepares each statement when it runs.
        public void Prepare() { }

        public int ExecuteNonQuery()
        {
            using (var cmd = Build())
            {
                int n = cmd.ExecuteNonQuery();
                // SQL Compact reports -1 for DDL.
                return Regex.IsMatch(CommandText, @"^\s*(CREATE|DROP|ALTER)\b", RegexOptions.IgnoreCase) ? -1 : n;
            }
        }

        public object ExecuteScalar()
        {
            using (var cmd = Build())
            using (var r = cmd.ExecuteReader())
                return r.Read() ? ToCe(r.GetDataTypeName(0), r.GetValue(0)) : null;
        }

        public SqlCeDataReader ExecuteReader() { return new SqlCeDataReader(Build().ExecuteReader()); }

        internal SqliteCommand Build()
        {
            if (Connection == null) throw new InvalidOperationException("The command has no connection.");
            var cmd = Connection.Sqlite.CreateCommand();
            cmd.CommandText = ToSqlite(CommandText);
            // Each @name of the text takes the parameter of that name, with or without @, in any case.
            foreach (Match m in Regex.Matches(cmd.CommandText, @"@\w+"))
                if (!cmd.Parameters.Contains(m.Value))
                {
                    SqlCeParameter p = Parameters.Find(m.Value);
                    if (p == null) throw new InvalidOperationException("The parameter " + m.Value + " was not supplied.");
                    cmd.Parameters.Add(new SqliteParameter(m.Value, ToSqlite(p.Value)));
                }
            return cmd;
        }

        internal static string ToSqlite(string sql)
        {
            // IDENTITY(1,1) on an INTEGER PRIMARY KEY: SQLite numbers such a column by itself.
            sql = Regex.Replace(sql, @"\bIDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "", RegexOptions.IgnoreCase);
            // Dates written as text in the current culture for between: rewritten in the stored form.
            return Regex.Replace(sql, @"(\bbetween\s+)'([^']*)'(\s+and\s+)'([^']*)'", m =>
                m.Groups[1].Value + DateLiteral(m.Groups[2].Value) + m.Groups[3].Value + DateLiteral(m.Groups[4].Value), RegexOptions.IgnoreCase);
        }

        static string DateLiteral(string text)
        {
            DateTime d;
            return "'" + (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? d.ToString(DateFormat, CultureInfo.InvariantCulture) : text) + "'";
        }

        static object ToSqlite(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? 1L : 0L;
            return v;
        }

        // The .NET type SQL Compact gives a column of the declared type.
        internal static Type CeType(string declared, object sample)
        {
            string d = (declared ?? "").ToUpperInvariant();
            if (d.Contains("INT")) return typeof(int);
            if (d.StartsWith("REAL")) return typeof(float);
            if (d.StartsWith("FLOAT")) return typeof(double);
            if (d.StartsWith("BIT")) return typeof(bool);
            if (d.StartsWith("DATETIME")) return typeof(DateTime);
            if (d.Contains("CHAR") || d.Contains("TEXT")) return typeof(string);
            // An expression such as count(*): SQL Compact counts in Int32.
            return sample is long ? typeof(int) : sample == null || sample is DBNull ? typeof(object) : sample.GetType();
        }

        internal static object ToCe(string declared, object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            Type t = CeType(declared, v);
            return t == typeof(object) || t.IsInstanceOfType(v) ? v : Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
    }

    public class SqlCeParameter
    {
        public SqlCeParameter(string name, SqlDbType type) { ParameterName = name; SqlDbType = type; }
        public SqlCeParameter(string name, SqlDbType type, int size) : this(name, type) { Size = size; }

        public string ParameterName { get; set; }
        public SqlDbType SqlDbType { get; set; }
        public int Size { get; set; }
        public string SourceColumn { get; set; }
        public object Value { get; set; }
    }

    public class SqlCeParameterCollection : List<SqlCeParameter>
    {
        public new SqlCeParameter Add(SqlCeParameter p) { base.Add(p); return p; }

        public SqlCeParameter Add(string name, SqlDbType type, int size, string sourceColumn)
        {
            return Add(new SqlCeParameter(name, type, size) { SourceColumn = sourceColumn });
        }

        public SqlCeParameter AddWithValue(string name, object value)
        {
            return Add(new SqlCeParameter(name, SqlDbType.NVarChar) { Value = value });
        }

        public SqlCeParameter this[string name]
        {
            get
            {
                SqlCeParameter p = Find(name);
                if (p == null) throw new IndexOutOfRangeException("No parameter named " + name + ".");
                return p;
            }
        }

        internal SqlCeParameter Find(string name)
        {
            return Find(p => string.Equals(p.ParameterName.TrimStart('@'), name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
        }
    }

    public class SqlCeDataReader : IDisposable
    {
        internal readonly SqliteDataReader Reader;

        internal SqlCeDataReader(SqliteDataReader reader) { Reader = reader; }

        public bool Read() { return Reader.Read(); }
        public void Close() { Reader.Close(); }
        public void Dispose() { Reader.Dispose(); }
        public bool GetBoolean(int i) { return Convert.ToBoolean(Reader.GetValue(i), CultureInfo.InvariantCulture); }
        public byte GetByte(int i) { return Convert.ToByte(Reader.GetValue(i), CultureInfo.InvariantCulture); }
        public string GetString(int i) { return Convert.ToString(Reader.GetValue(i), CultureInfo.InvariantCulture); }
    }
}
