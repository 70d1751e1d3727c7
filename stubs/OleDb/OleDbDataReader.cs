// Stand-in for System.Data.OleDb.OleDbDataReader: the rows of a Jet query, typed as the Jet provider types them
// (AutoNumber and counts as Int32, Yes/No as Boolean, Date/Time as DateTime).
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly string[] names;
        private readonly Type[] types;
        private readonly List<object[]> rows = new List<object[]>();
        private int current = -1;

        /// <summary>
        /// Every row is read into memory here, before the caller's first Read, whereas an
        /// OleDbDataReader fetches from the provider a row at a time as Read is called.
        /// </summary>
        internal OleDbDataReader(SqliteDataReader reader)
        {
            int count = reader.FieldCount;
            names = new string[count];
            types = new Type[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = reader.GetName(i);
                string declared = reader.GetDataTypeName(i);
                types[i] = string.IsNullOrEmpty(declared) ? typeof(object) : declared.Equals("INTEGER", StringComparison.OrdinalIgnoreCase) ? typeof(int) : reader.GetFieldType(i);
            }
            while (reader.Read())
            {
                var values = new object[count];
                for (int i = 0; i < count; i++) values[i] = Value(reader, i, types[i]);
                rows.Add(values);
            }
            RecordsAffected = reader.RecordsAffected;
            // A column SQLite gives no type (an expression) takes the type of its values.
            for (int i = 0; i < count; i++)
            {
                if (types[i] != typeof(object)) continue;
                Type found = null;
                foreach (object[] values in rows)
                {
                    if (values[i] == DBNull.Value) continue;
                    Type type = values[i].GetType();
                    if (found == null) found = type;
                    else if (found != type) found = (found == typeof(int) || found == typeof(long) || found == typeof(double)) && (type == typeof(int) || type == typeof(long) || type == typeof(double)) ? typeof(double) : typeof(object);
                }
                types[i] = found ?? typeof(object);
            }
        }

        internal int RecordsAffected { get; private set; }

        public int FieldCount
        {
            get { return names.Length; }
        }

        public bool HasRows
        {
            get { return rows.Count > 0; }
        }

        public object this[int ordinal]
        {
            get
            {
                if (current < 0 || current >= rows.Count) throw new InvalidOperationException("No data exists for the row/column.");
                return rows[current][ordinal];
            }
        }

        public object this[string name]
        {
            get
            {
                for (int i = 0; i < names.Length; i++)
                    if (names[i].Equals(name, StringComparison.OrdinalIgnoreCase)) return this[i];
                throw new IndexOutOfRangeException(name);
            }
        }

        public bool Read()
        {
            if (current < rows.Count) current++;
            return current < rows.Count;
        }

        /// <summary>
        /// Close and Dispose do nothing, so values stay readable after them; reading a closed
        /// OleDbDataReader throws an InvalidOperationException.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>Adds the rows to the table, adding the columns it lacks (a repeated name gets a number, as a DataAdapter does).</summary>
        internal int Fill(DataTable table, int startRecord, int maxRecords)
        {
            List<object[]> taken = rows.GetRange(Math.Min(startRecord, rows.Count), Math.Max(0, rows.Count - startRecord));
            if (maxRecords > 0 && taken.Count > maxRecords) taken = taken.GetRange(0, maxRecords);
            var columns = new DataColumn[names.Length];
            var seen = new List<string>();
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];
                for (int n = 1; seen.Contains(name.ToLowerInvariant()); n++) name = names[i] + n;
                seen.Add(name.ToLowerInvariant());
                columns[i] = table.Columns.Contains(name) ? table.Columns[name] : table.Columns.Add(name, types[i]);
            }
            table.BeginLoadData();
            foreach (object[] values in taken)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < values.Length; i++)
                {
                    try
                    {
                        row[columns[i]] = values[i];
                    }
                    catch (ArgumentException)
                    {
                        // A value the column cannot take is stored as DBNull and loading goes on,
                        // whereas a DataAdapter's Fill throws on it unless a FillError handler
                        // lets it continue.
                        row[columns[i]] = DBNull.Value;
                    }
                }
                table.Rows.Add(row);
            }
            table.EndLoadData();
            return taken.Count;
        }

        private static object Value(SqliteDataReader reader, int i, Type type)
        {
            if (reader.IsDBNull(i)) return DBNull.Value;
            object value;
            try
            {
                value = reader.GetValue(i);
            }
            catch (Exception)
            {
                // A value SQLite holds in another form than its column's type (Jet would have converted it on writing).
                value = Raw(reader, i);
                DateTime date;
                if (type == typeof(DateTime) && value is string && DateTime.TryParse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
                    value = date;
            }
            if (value is long && (type == typeof(int) || type == typeof(object)) && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                value = (int)(long)value;
            return value;
        }

        private static object Raw(SqliteDataReader reader, int i)
        {
            try { return reader.GetString(i); } catch (InvalidCastException) { }
            try { return reader.GetInt64(i); } catch (InvalidCastException) { }
            return reader.GetDouble(i);
        }
    }
}
