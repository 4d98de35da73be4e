using System;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    /// <summary>
    /// Opens the SQLite databases in the folder that VMGOLD_DATA names (default: the current
    /// folder) and runs parameterised commands on them for the data-layer classes.
    /// </summary>
    internal static class DBHelper
    {
        /// <summary>The main database, VMGold.db.</summary>
        public const string MainDB = "VMGold";

        /// <summary>Opens &lt;dbName&gt;.db read-write: a database that does not exist is an error.</summary>
        public static SqliteConnection Open(string dbName)
        {
            string folder = Environment.GetEnvironmentVariable("VMGOLD_DATA");
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder
            {
                DataSource = Path.Combine(string.IsNullOrEmpty(folder) ? "." : folder, dbName + ".db"),
                Mode = SqliteOpenMode.ReadWrite,
                Pooling = false
            };
            SqliteConnection con = new SqliteConnection(builder.ToString());
            con.Open();
            return con;
        }

        public static SqliteParameter P(string name, object value)
        {
            return new SqliteParameter(name, value ?? DBNull.Value);
        }

        public static SqliteCommand Command(SqliteConnection con, string sql, params SqliteParameter[] ps)
        {
            SqliteCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddRange(ps);
            return cmd;
        }

        /// <summary>Every result set of the command, one DataTable each.</summary>
        public static DataSet GetDataSet(string dbName, string sql, params SqliteParameter[] ps)
        {
            using (SqliteConnection con = Open(dbName))
                return Load(Command(con, sql, ps));
        }

        public static DataSet Load(SqliteCommand cmd)
        {
            DataSet ds = new DataSet { EnforceConstraints = false };
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (!reader.IsClosed && reader.FieldCount > 0)
                {
                    DataTable table = ds.Tables.Add("Table" + (ds.Tables.Count == 0 ? "" : ds.Tables.Count.ToString()));
                    table.Load(reader);
                }
            }
            return ds;
        }

        public static DataTable GetDataTable(string dbName, string sql, params SqliteParameter[] ps)
        {
            return GetDataSet(dbName, sql, ps).Tables[0];
        }

        public static object ExecuteScalar(string dbName, string sql, params SqliteParameter[] ps)
        {
            using (SqliteConnection con = Open(dbName))
                return Command(con, sql, ps).ExecuteScalar();
        }

        /// <summary>Runs the command and returns the count of rows it changed.</summary>
        public static int ExecuteNonQuery(string dbName, string sql, params SqliteParameter[] ps)
        {
            using (SqliteConnection con = Open(dbName))
                return Command(con, sql, ps).ExecuteNonQuery();
        }

        /// <summary>Runs work in one transaction on dbName and commits it when work returns.</summary>
        public static T InTransaction<T>(string dbName, Func<SqliteConnection, T> work)
        {
            using (SqliteConnection con = Open(dbName))
            using (SqliteTransaction tran = con.BeginTransaction())
            {
                T result = work(con);
                tran.Commit();
                return result;
            }
        }

        /// <summary>Inserts the row's columns (but those in skip) and the extras; returns the new rowid.</summary>
        public static long InsertRow(SqliteConnection con, string table, DataRow row, string[] skip, params SqliteParameter[] extra)
        {
            string[] cols;
            SqliteCommand cmd = RowCommand(con, row, skip, extra, out cols);
            string[] names = new string[cols.Length];
            for (int i = 0; i < cols.Length; i++)
                names[i] = "@p" + i;
            cmd.CommandText = "INSERT INTO " + Quote(table) + " (" + string.Join(", ", cols) + ") VALUES (" + string.Join(", ", names) + "); SELECT last_insert_rowid();";
            return (long)cmd.ExecuteScalar();
        }

        /// <summary>
        /// Sets the row's other columns (and the extras) on the table's row whose key column holds
        /// the row's key value; returns the count of rows changed.
        /// </summary>
        public static int UpdateRow(SqliteConnection con, string table, DataRow row, string key, params SqliteParameter[] extra)
        {
            string[] cols;
            SqliteCommand cmd = RowCommand(con, row, new[] { key }, extra, out cols);
            string[] sets = new string[cols.Length];
            for (int i = 0; i < cols.Length; i++)
                sets[i] = cols[i] + " = @p" + i;
            cmd.Parameters.Add(P("@key", row[key]));
            cmd.CommandText = "UPDATE " + Quote(table) + " SET " + string.Join(", ", sets) + " WHERE " + Quote(key) + " = @key";
            return cmd.ExecuteNonQuery();
        }

        private static SqliteCommand RowCommand(SqliteConnection con, DataRow row, string[] skip, SqliteParameter[] extra, out string[] cols)
        {
            SqliteCommand cmd = con.CreateCommand();
            foreach (DataColumn col in row.Table.Columns)
                if (Array.IndexOf(skip, col.ColumnName) < 0 && !Array.Exists(extra, p => p.ParameterName == "@" + col.ColumnName))
                    cmd.Parameters.Add(P("@" + col.ColumnName, row[col]));
            cmd.Parameters.AddRange(extra);
            cols = new string[cmd.Parameters.Count];
            for (int i = 0; i < cols.Length; i++)
            {
                cols[i] = Quote(cmd.Parameters[i].ParameterName.Substring(1));
                cmd.Parameters[i].ParameterName = "@p" + i;
            }
            return cmd;
        }

        /// <summary>A table or column name that comes from a caller's DataTable, quoted.</summary>
        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>The current time as yyyyMMddHHmmss, the form of IFAMast.LastUpdatedOn.</summary>
        public static long Stamp()
        {
            return long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss"));
        }
    }
}
