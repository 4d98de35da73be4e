using System;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VMGold.MF.Tests
{
    /// <summary>
    /// Each test gets a new folder of databases made from the schema, and VMGOLD_DATA points at it.
    /// </summary>
    public abstract class TestDb
    {
        protected TestDb()
        {
            string folder = Path.Combine(Path.GetTempPath(), "vmgold-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("VMGOLD_DATA", folder);
            CreateDb("VMGold");
        }

        protected static void CreateDb(string name)
        {
            Sql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "VMGold.sql")), name, SqliteOpenMode.ReadWriteCreate);
        }

        /// <summary>A table of the name with the columns ("A,B") and the values, row by row.</summary>
        protected static DataTable Table(string name, string columns, params object[] values)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns.Split(','))
                table.Columns.Add(column);
            for (int i = 0; i < values.Length; i += table.Columns.Count)
                table.Rows.Add(values[i..(i + table.Columns.Count)]);
            return table;
        }

        protected static DataSet Set(params DataTable[] tables)
        {
            DataSet set = new DataSet();
            set.Tables.AddRange(tables);
            return set;
        }

        /// <summary>The one row of a table.</summary>
        protected static DataRow One(DataTable table)
        {
            Assert.Equal(1, table.Rows.Count);
            return table.Rows[0];
        }

        /// <summary>Runs SQL on a test database: the rows a test sets up.</summary>
        protected static void Sql(string sql, string db = "VMGold", SqliteOpenMode mode = SqliteOpenMode.ReadWrite)
        {
            string path = Path.Combine(Environment.GetEnvironmentVariable("VMGOLD_DATA"), db + ".db");
            using (SqliteConnection con = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Mode = mode, Pooling = false }.ToString()))
            {
                con.Open();
                SqliteCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
