// Stand-in for System.Data.OleDb.OleDbParameterCollection: the parameters of an OleDbCommand, in order.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var parameter = new OleDbParameter(parameterName, value);
            Items.Add(parameter);
            return parameter;
        }
    }
}
