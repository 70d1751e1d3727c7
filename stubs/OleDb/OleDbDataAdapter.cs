// Stand-in for System.Data.OleDb.OleDbDataAdapter: fills a DataTable or DataSet from a Jet query, opening and closing
// a closed connection as a DataAdapter does.
namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            command = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            command = new OleDbCommand(selectCommandText, selectConnection);
        }

        public int Fill(DataTable dataTable)
        {
            return Fill(0, 0, dataTable);
        }

        /// <summary>Fills the first table with maxRecords rows (0: all) from startRecord on.</summary>
        public int Fill(int startRecord, int maxRecords, params DataTable[] dataTables)
        {
            bool closed = command.Connection != null && command.Connection.State == ConnectionState.Closed;
            if (closed) command.Connection.Open();
            try
            {
                return command.Run("Fill").Fill(dataTables[0], startRecord, maxRecords);
            }
            finally
            {
                if (closed) command.Connection.Close();
            }
        }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet.Tables.Contains("Table") ? dataSet.Tables["Table"] : dataSet.Tables.Add("Table"));
        }

        public void Dispose()
        {
        }
    }
}
