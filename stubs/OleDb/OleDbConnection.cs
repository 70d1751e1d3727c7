// Stand-in for System.Data.OleDb.OleDbConnection with the Jet 4.0 provider (Mono has no OleDb): "Data Source=X.mdb"
// opens X.mdb as a SQLite database through Mono.Data.Sqlite; a missing X.mdb is created from the Jet DDL in X.sql
// beside it.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;
        internal OleDbTransaction Pending;
        private readonly string dataSource = "";

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
            // Only the Data Source key is read; Provider and every other key are ignored and the
            // string is never checked, whereas the real class rejects a badly formed string or one
            // without a Provider with an ArgumentException.
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    dataSource = part.Substring(eq + 1).Trim().Trim('"');
            }
        }

        public string ConnectionString { get; private set; }

        /// <summary>A Jet database has no catalog name.</summary>
        public string Database
        {
            get { return ""; }
        }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public void Open()
        {
            if (Sqlite != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            bool create = !File.Exists(dataSource);
            string script = Path.ChangeExtension(dataSource, ".sql");
            if (create && !File.Exists(script))
                throw new OleDbException("Could not find file '" + dataSource + "'.", null);
            JetFunctions.Register();
            var connection = new SqliteConnection("Data Source=" + dataSource + ";Default Timeout=30");
            connection.Open();
            if (create)
            {
                try
                {
                    using (SqliteTransaction transaction = connection.BeginTransaction())
                    {
                        foreach (string statement in JetSql.SplitScript(File.ReadAllText(script)))
                            foreach (string sql in JetSql.Translate(statement, connection))
                                using (var command = new SqliteCommand(sql, connection))
                                    command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
                catch (Exception)
                {
                    connection.Close();
                    File.Delete(dataSource);
                    throw;
                }
            }
            Sqlite = connection;
        }

        public void Close()
        {
            if (Sqlite == null) return;
            if (Pending != null) Pending.Rollback();
            Sqlite.Close();
            Sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            if (Sqlite == null)
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection. The connection's current state is closed.");
            if (Pending != null)
                throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            Pending = new OleDbTransaction(this, Sqlite.BeginTransaction());
            return Pending;
        }

        /// <summary>The tables of the database (OleDbSchemaGuid.Tables), one row each with its TABLE_NAME.</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // The schema Guid and restrictions are ignored, so every call gives the same
            // two-column list of user tables, all typed "TABLE"; the real class gives the
            // asked-for schema row set, filtered by the restrictions and with further columns such
            // as TABLE_CATALOG, TABLE_SCHEMA and DESCRIPTION.
            var table = new DataTable("Tables");
            table.Columns.Add("TABLE_NAME");
            table.Columns.Add("TABLE_TYPE");
            using (var command = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name", Sqlite))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    table.Rows.Add(reader.GetString(0), "TABLE");
            return table;
        }
    }
}
