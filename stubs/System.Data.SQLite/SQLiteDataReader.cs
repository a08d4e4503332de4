// Stand-in for System.Data.SQLite's SQLiteDataReader: reads through a Microsoft.Data.Sqlite reader
// and closes the reader's connection when it is closed.
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;
        private readonly SqliteConnection connection;

        public SQLiteDataReader(SqliteDataReader reader, SqliteConnection connection)
        {
            this.reader = reader;
            this.connection = connection;
        }

        public bool Read() { return reader.Read(); }
        public string GetString(int i) { return reader.GetString(i); }
        public int GetInt32(int i) { return reader.GetInt32(i); }
        public short GetInt16(int i) { return reader.GetInt16(i); }
        public bool GetBoolean(int i) { return reader.GetBoolean(i); }
        public object this[int i] { get { return reader[i]; } }
        public object this[string name] { get { return reader[name]; } }

        public void Close()
        {
            reader.Dispose();
            // Disposes the connection on each close; System.Data.SQLite's reader does so only
            // under CommandBehavior.CloseConnection.
            connection?.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
