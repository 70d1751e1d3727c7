// Stand-in for System.Data.OleDb.OleDbParameter: a value handed to the command, bound by its place ("?") or its name.
namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        internal OleDbParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }
}
