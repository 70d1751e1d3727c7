// Stand-in for System.Data.OleDb.OleDbCommand with the Jet 4.0 provider: the Jet SQL is translated (JetSql) and run
// by SQLite; like OleDb it refuses to run outside the connection's pending transaction.
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection();
            CommandTimeout = 30;
            CommandType = CommandType.Text;
        }

        public OleDbCommand(string cmdText) : this()
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText)
        {
            Connection = connection;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) : this(cmdText, connection)
        {
            Transaction = transaction;
        }

        public string CommandText { get; set; }

        public int CommandTimeout { get; set; }

        /// <summary>
        /// Run never reads CommandType or CommandTimeout, so every command runs as text with no
        /// time limit, unlike OleDb, which also takes StoredProcedure and TableDirect.
        /// </summary>
        public CommandType CommandType { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbTransaction Transaction { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return Run("ExecuteNonQuery").RecordsAffected;
        }

        public object ExecuteScalar()
        {
            OleDbDataReader reader = Run("ExecuteScalar");
            return reader.Read() && reader.FieldCount > 0 ? reader[0] : null;
        }

        public OleDbDataReader ExecuteReader()
        {
            return Run("ExecuteReader");
        }

        public void Dispose()
        {
        }

        /// <summary>Runs the statement; its rows are read at once, so no SQLite statement stays open.</summary>
        internal OleDbDataReader Run(string method)
        {
            if (Connection == null || Connection.Sqlite == null)
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
            if (Connection.Pending != Transaction)
                throw new InvalidOperationException(Transaction == null
                    ? method + " requires the command to have a transaction when the connection assigned to the command is in a pending local transaction.  The Transaction property of the command has not been initialized."
                    : "The transaction is either not associated with the current connection or has been completed.");
            SqliteConnection sqlite = Connection.Sqlite;
            List<string> statements;
            try
            {
                statements = JetSql.Translate(CommandText, sqlite);
            }
            catch (SqliteException ex)
            {
                throw JetSql.Error(ex, CommandText);
            }
            // A Jet statement that takes several SQLite ones (a list of columns to add) succeeds or fails whole.
            bool whole = statements.Count > 1;
            if (whole) Execute(sqlite, "SAVEPOINT jet");
            try
            {
                OleDbDataReader result = null;
                foreach (string sql in statements)
                    using (var command = new SqliteCommand(sql, sqlite))
                    {
                        foreach (OleDbParameter parameter in Parameters.Items)
                        {
                            object value = parameter.Value ?? DBNull.Value;
                            if (value is DateTime)
                            {
                                DateTime date = (DateTime)value;
                                value = date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            }
                            var bound = new SqliteParameter();
                            // OleDb binds parameters by position only and ignores their names;
                            // this stub binds a parameter named with "@" by that name, so the
                            // order in Parameters can differ from the SQL without harm here.
                            if (parameter.ParameterName != null && parameter.ParameterName.StartsWith("@")) bound.ParameterName = parameter.ParameterName;
                            bound.Value = value;
                            command.Parameters.Add(bound);
                        }
                        using (SqliteDataReader reader = command.ExecuteReader())
                            result = new OleDbDataReader(reader);
                    }
                if (whole) Execute(sqlite, "RELEASE jet");
                return result;
            }
            catch (SqliteException ex)
            {
                if (whole)
                {
                    Execute(sqlite, "ROLLBACK TO jet");
                    Execute(sqlite, "RELEASE jet");
                }
                throw JetSql.Error(ex, CommandText);
            }
        }

        private static void Execute(SqliteConnection sqlite, string sql)
        {
            using (var command = new SqliteCommand(sql, sqlite))
                command.ExecuteNonQuery();
        }
    }
}
