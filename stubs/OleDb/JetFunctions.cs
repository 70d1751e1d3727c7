// Stand-in for the Jet expression functions that the suite's SQL calls and SQLite lacks (Format, CStr), given to
// SQLite as Mono.Data.Sqlite functions.
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Registers two scalar SQLite functions once per process; Format renders a number through a
    /// .NET numeric picture and a date by translating its Jet picture into .NET date specifiers.
    /// </summary>
    internal static class JetFunctions
    {
        private static bool registered;

        /// <summary>SQLite binds registered functions to each connection it opens.</summary>
        public static void Register()
        {
            if (registered) return;
            SqliteFunction.RegisterFunction(typeof(FormatFunction));
            SqliteFunction.RegisterFunction(typeof(CStrFunction));
            registered = true;
        }

        private static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Format(value, format): a date by its yyyy/m/d/h/n/s picture, a number by its 0/# picture.</summary>
        [SqliteFunction(Name = "Format", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class FormatFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull) return null;
                string format = Text(args[1]);
                double number;
                if (!(args[0] is string) && double.TryParse(Text(args[0]), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    return number.ToString(format, CultureInfo.InvariantCulture);
                DateTime date;
                if (!DateTime.TryParse(Text(args[0]), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
                    return Text(args[0]);
                return date.ToString(DateFormat(format), CultureInfo.InvariantCulture);
            }

            private static string DateFormat(string format)
            {
                var sb = new StringBuilder();
                bool hour = false, ampm = format.IndexOf("AM/PM", StringComparison.OrdinalIgnoreCase) >= 0;
                for (int i = 0; i < format.Length;)
                {
                    char c = char.ToLowerInvariant(format[i]);
                    int n = 1;
                    while (i + n < format.Length && char.ToLowerInvariant(format[i + n]) == c) n++;
                    if (string.Compare(format, i, "AM/PM", 0, 5, StringComparison.OrdinalIgnoreCase) == 0) { sb.Append("tt"); i += 5; continue; }
                    switch (c)
                    {
                        case 'y': sb.Append(n >= 4 ? "yyyy" : "yy"); break;
                        case 'm': sb.Append(hour && n <= 2 ? new string('m', n) : new string('M', Math.Min(n, 4))); break;
                        case 'n': sb.Append(new string('m', Math.Min(n, 2))); break;
                        case 'd': sb.Append(new string('d', Math.Min(n, 4))); break;
                        case 'h': sb.Append(new string(ampm ? 'h' : 'H', Math.Min(n, 2))); break;
                        case 's': sb.Append(new string('s', Math.Min(n, 2))); break;
                        // Named formats such as Short Date, which Jet accepts, are not recognised
                        // here: their letters go through the picture rules above or are escaped as
                        // literals.
                        default: sb.Append('\\', n > 0 ? 1 : 0).Append(format[i]); n = 1; break;
                    }
                    hour = c == 'h' || (hour && !char.IsLetter(c));
                    i += n;
                }
                return sb.ToString();
            }
        }

        /// <summary>CStr(value): the value as text, a whole number without decimals.</summary>
        [SqliteFunction(Name = "CStr", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class CStrFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] == null || args[0] is DBNull ? null : Text(args[0]);
            }
        }
    }
}
