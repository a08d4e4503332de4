// Stand-in for System.Data.SQLite's SQLiteConnectionStringBuilder: hands on to Microsoft.Data.Sqlite.
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteConnectionStringBuilder : SqliteConnectionStringBuilder
    {
    }
}
