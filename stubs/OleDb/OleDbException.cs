// Stand-in for System.Data.OleDb.OleDbException: the error the Jet provider raises, with Jet's message.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
