// Stand-in for System.Data.SQLite's SQLiteParameter: hands on to Microsoft.Data.Sqlite.
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteParameter : SqliteParameter
    {
        public SQLiteParameter(string parameterName, object value) : base(parameterName, value ?? DBNull.Value)
        {
        }

        public SQLiteParameter(string parameterName, DbType dbType)
        {
            ParameterName = parameterName;
            DbType = dbType;
        }
    }
}
