// Stands in for SqlCeConnection and SqlCeEngine of Microsoft SQL Server Compact: the database
// file named by "Data Source=" is an SQLite file opened through Mono.Data.Sqlite. The password of
// the connection string is handed to nothing.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        internal readonly SqliteConnection Sqlite;
        readonly string path;

        public SqlCeConnection(string connectionString)
        {
            path = DataSource(connectionString);
            Sqlite = new SqliteConnection("Data Source=" + path);
        }

        // The file name is written with Windows separators; the engine reads it as Windows does.
        internal static string DataSource(string connectionString)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return ((string)b["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
        }

        public ConnectionState State { get { return Sqlite.State; } }

        public void Open()
        {
            // Opening never creates the file: that is SqlCeEngine.CreateDatabase's work.
            if (!File.Exists(path)) throw new FileNotFoundException("The database file cannot be found.", path);
            Sqlite.Open();
        }

        public void Close() { Sqlite.Close(); }

        public SqlCeCommand CreateCommand() { return new SqlCeCommand(null, this); }
    }

    public class SqlCeEngine : IDisposable
    {
        readonly string path;

        public SqlCeEngine(string connectionString) { path = SqlCeConnection.DataSource(connectionString); }

        public void CreateDatabase()
        {
            if (File.Exists(path)) throw new IOException("The database file already exists.");
            using (var c = new SqliteConnection("Data Source=" + path))
            {
                c.Open();
                using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA user_version = 1"; cmd.ExecuteNonQuery(); }
            }
        }

        public void Dispose() { }
    }
}
