// Stand-in for System.Data.OleDb.OleDbTransaction: the one local transaction a connection may have, over SQLite's.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : IDisposable
    {
        private readonly OleDbConnection connection;
        private readonly SqliteTransaction transaction;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction transaction)
        {
            this.connection = connection;
            this.transaction = transaction;
        }

        public void Commit()
        {
            Complete();
            transaction.Commit();
        }

        public void Rollback()
        {
            Complete();
            transaction.Rollback();
        }

        public void Dispose()
        {
            if (connection.Pending == this) Rollback();
        }

        private void Complete()
        {
            if (connection.Pending != this)
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            connection.Pending = null;
        }
    }
}
