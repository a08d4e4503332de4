// Stand-in for System.Data.SQLite's SQLiteConnection (its native part is Windows-only): hands on
// to Microsoft.Data.Sqlite, which uses the system's libsqlite3 through SQLitePCLRaw.
using Microsoft.Data.Sqlite;
using System.IO;

namespace System.Data.SQLite
{
    public class SQLiteConnection : SqliteConnection
    {
        public SQLiteConnection()
        {
        }

        public SQLiteConnection(string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// Creates an empty database file, replacing one that exists.
        /// </summary>
        public static void CreateFile(string databaseFileName)
        {
            File.Create(databaseFileName).Dispose();
        }
    }
}
