/*
 * Opens a fresh connection for each query from one static connection string shared by all
 * instances, so SetConnectionString must run before any query.
 */
using Microsoft.Data.Sqlite;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace DotNet.Utilities
{
    /// <summary>
    /// 查询一个 SQLite 数据库（程序自带的 HMI\hmi.db）；SQL 的值以参数传入
    /// </summary>
    public class SqliteDataHelper
    {
        private static string connectionString;

        /// <summary>
        /// 设置数据库文件；pwd 为空表示不加密，version 为 SQLite 版本 3
        /// </summary>
        public static void SetConnectionString(string dbPath, string pwd = "", int version = 3)
        {
            // ReadWrite opens an existing file only; a missing database is not created.
            var builder = new SqliteConnectionStringBuilder()
            {
                DataSource = dbPath.Replace('\\', Path.DirectorySeparatorChar),
                Mode = SqliteOpenMode.ReadWrite,
            };
            if (!string.IsNullOrEmpty(pwd))
            {
                builder.Password = pwd;
            }
            // Replaces the string for every instance; connections opened afterwards use the new
            // file.
            connectionString = builder.ToString();
        }

        private static SqliteCommand CreateCommand(SqliteConnection conn, string cmdText, SQLiteParameter[] parameters)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = cmdText;
            // A null parameter array runs the SQL as it is.
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }

        /// <summary>
        /// 查询结果整表读入
        /// </summary>
        public DataTable ExecuteQuery(string cmdText, params SQLiteParameter[] parameters)
        {
            // The connection closes once the table is loaded, so the DataTable holds every row in
            // memory.
            using (var conn = new SqliteConnection(connectionString))
            {
                conn.Open();
                using (var cmd = CreateCommand(conn, cmdText, parameters))
                using (var reader = cmd.ExecuteReader())
                {
                    var table = new DataTable();
                    table.Load(reader);
                    return table;
                }
            }
        }

        /// <summary>
        /// 逐行读取；读完由调用者 Close，连接随之关闭
        /// </summary>
        public SQLiteDataReader ExecuteReader(string cmdText, params SQLiteParameter[] parameters)
        {
            // Not disposed here, since rows are read after this method returns; the connection
            // must outlive it.
            var conn = new SqliteConnection(connectionString);
            conn.Open();
            var cmd = CreateCommand(conn, cmdText, parameters);
            return new SQLiteDataReader(cmd.ExecuteReader(), conn);
        }
    }
}
