// Stand-in for the Jet 4.0 SQL dialect behind "Provider=Microsoft.Jet.OLEDB.4.0": rewrites the Jet forms the
// suite's SQL uses into SQLite's (the column types of Jet DDL, ALTER TABLE column lists and ALTER COLUMN,
// SELECT ... INTO, SELECT TOP n, #date# literals and date text, Yes/No literals, IsNull(x), '+' and '&' on text,
// '/' as floating-point division, ALIKE, DELETE *, @@IDENTITY, index names per table) and gives SQLite's errors
// in the Jet words the code looks for.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private enum Kind { Word, Str, Date, Num, Sym, Space }

        /// <summary>Text in the forms the code writes dates in; Jet takes it for the date wherever a date is meant.</summary>
        private static readonly Regex DateText = new Regex(@"^'(\d{4}-\d{1,2}-\d{1,2}|\d{1,2}/\d{1,2}/\d{4}|\d{1,2}-[A-Za-z]{3}-\d{4}|\d{4}-[A-Za-z]{3}-\d{1,2})( \d{1,2}:\d{2}(:\d{2})?( [AP]M)?)?'$");

        private class Tok
        {
            public Kind Kind;
            public string Text;
            public Tok(Kind kind, string text) { Kind = kind; Text = text; }
            public bool Is(string word) { return Kind == Kind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>Splits a script into statements at the semicolons outside literals; "--" starts a comment line.</summary>
        public static List<string> SplitScript(string script)
        {
            var statements = new List<string>();
            var current = new StringBuilder();
            foreach (Tok t in Lex(script, true))
            {
                if (t.Kind == Kind.Sym && t.Text == ";")
                {
                    if (current.ToString().Trim() != "") statements.Add(current.ToString());
                    current.Clear();
                }
                else current.Append(t.Kind == Kind.Date ? "#" + t.Text + "#" : t.Text);
            }
            if (current.ToString().Trim() != "") statements.Add(current.ToString());
            return statements;
        }

        /// <summary>The SQLite statements that do what the Jet statement does, in order.</summary>
        public static List<string> Translate(string sql, SqliteConnection connection)
        {
            List<Tok> toks = Lex(sql, false);
            while (toks.Count > 0 && (toks[toks.Count - 1].Kind == Kind.Space || toks[toks.Count - 1].Text == ";")) toks.RemoveAt(toks.Count - 1);
            while (toks.Count > 0 && toks[0].Kind == Kind.Space) toks.RemoveAt(0);
            // Jet runs a query written in parentheses as the query.
            while (toks.Count > 2 && toks[0].Text == "(" && Close(toks, 0) == toks.Count) toks = toks.GetRange(1, toks.Count - 2);
            List<Tok> words = toks.FindAll(t => t.Kind != Kind.Space);
            var result = new List<string>();

            if (words.Count > 2 && words[0].Is("CREATE") && words[1].Is("TABLE"))
            {
                result.Add(CreateTable(toks));
            }
            else if (words.Count > 4 && words[0].Is("ALTER") && words[1].Is("TABLE"))
            {
                string table = words[2].Text;
                int at = toks.IndexOf(words[3]) + 1;
                if (words[4].Is("COLUMN")) at = toks.IndexOf(words[4]) + 1;
                List<List<Tok>> items = SplitTop(toks, at, toks.Count);
                if (words[3].Is("ADD"))
                    foreach (List<Tok> item in items) result.Add("ALTER TABLE " + table + " ADD COLUMN " + ColumnDef(item));
                else if (words[3].Is("DROP"))
                    foreach (List<Tok> item in items) result.Add("ALTER TABLE " + table + " DROP COLUMN " + Join(item).Trim());
                else if (words[3].Is("ALTER"))
                    result.AddRange(AlterColumn(connection, Unquote(table), items[0]));
                else
                    result.Add(Join(Rewrite(toks)));
            }
            else if (words.Count > 4 && words[0].Is("SELECT") && IntoAt(toks) > 0)
            {
                result.AddRange(SelectInto(connection, toks, IntoAt(toks)));
            }
            else if (words.Count > 4 && words[0].Is("CREATE") && (words[1].Is("INDEX") || words[2].Is("INDEX")))
            {
                // Jet names an index within its table, SQLite within the database.
                int name = words[1].Is("INDEX") ? 2 : 3;
                int on = words.FindIndex(t => t.Is("ON"));
                int with = words.FindIndex(t => t.Is("WITH"));
                var sb = new StringBuilder();
                for (int i = 0; i < name; i++) sb.Append(words[i].Text).Append(' ');
                sb.Append(IndexName(words[on + 1].Text, words[name].Text)).Append(' ');
                sb.Append(Join(toks.GetRange(toks.IndexOf(words[on]), (with < 0 ? toks.Count : toks.IndexOf(words[with])) - toks.IndexOf(words[on]))));
                result.Add(sb.ToString());
            }
            else if (words.Count == 5 && words[0].Is("DROP") && words[1].Is("INDEX") && words[3].Is("ON"))
            {
                result.Add("DROP INDEX " + IndexName(words[4].Text, words[2].Text));
            }
            else
            {
                if (words.Count > 2 && words[0].Is("DELETE") && words[1].Text == "*") toks.Remove(words[1]);
                result.Add(Join(Rewrite(toks)));
            }
            return result;
        }

        /// <summary>The error Jet gives for what SQLite reported, in Jet's words where the code reads them.</summary>
        public static OleDbException Error(SqliteException ex, string sql)
        {
            string message = ex.Message;
            int nl = message.IndexOf('\n');
            if (nl >= 0) message = message.Substring(nl + 1);
            // Only these three SQLite messages are put in Jet's words; any other error keeps
            // SQLite's text after its first line, unlike Jet.
            if (message.StartsWith("no such table: "))
            {
                string table = message.Substring("no such table: ".Length);
                List<Tok> words = Lex(sql, false).FindAll(t => t.Kind != Kind.Space);
                if (words.Count > 2 && words[0].Is("INSERT") && words[1].Is("INTO") && Unquote(words[2].Text).Equals(table, StringComparison.OrdinalIgnoreCase))
                    message = "Could not find output table '" + table + "'.";
                else
                    message = "The Microsoft Jet database engine cannot find the input table or query '" + table + "'.  Make sure it exists and that its name is spelled correctly.";
            }
            else if (message.StartsWith("table ") && message.EndsWith(" already exists"))
            {
                message = "Table '" + message.Substring("table ".Length, message.Length - "table ".Length - " already exists".Length).Trim('"') + "' already exists.";
            }
            else if (message.StartsWith("duplicate column name: "))
            {
                List<Tok> words = Lex(sql, false).FindAll(t => t.Kind != Kind.Space);
                message = "Field '" + message.Substring("duplicate column name: ".Length) + "' already exists in table '" + (words.Count > 2 ? Unquote(words[2].Text) : "") + "'.";
            }
            return new OleDbException(message, ex);
        }

        private static List<Tok> Lex(string sql, bool comments)
        {
            var toks = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(sql[i])) i++;
                    toks.Add(new Tok(Kind.Space, sql.Substring(start, i - start)));
                }
                else if (comments && c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n') i++;
                    toks.Add(new Tok(Kind.Space, " "));
                }
                else if (c == '\'' || c == '"')
                {
                    // Jet reads both quotes as string delimiters; SQLite's literal takes single quotes.
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == c)
                        {
                            if (i + 1 < n && sql[i + 1] == c) { sb.Append(c); i += 2; continue; }
                            break;
                        }
                        sb.Append(sql[i]);
                        i++;
                    }
                    i++;
                    toks.Add(new Tok(Kind.Str, "'" + sb.ToString().Replace("'", "''") + "'"));
                }
                else if (c == '#' && sql.IndexOf('#', i + 1) > i)
                {
                    int end = sql.IndexOf('#', i + 1);
                    toks.Add(new Tok(Kind.Date, sql.Substring(i + 1, end - i - 1)));
                    i = end + 1;
                }
                else if (c == '[')
                {
                    int end = sql.IndexOf(']', i);
                    i = end < 0 ? n : end + 1;
                    toks.Add(new Tok(Kind.Word, sql.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '@')
                {
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '$')) i++;
                    toks.Add(new Tok(Kind.Word, sql.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i + 1 < n && (sql[i] == 'e' || sql[i] == 'E') && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                        for (i += 2; i < n && char.IsDigit(sql[i]); i++) { }
                    toks.Add(new Tok(Kind.Num, sql.Substring(start, i - start)));
                    // Jet ends a number where a word begins ("1and"); SQLite wants them apart.
                    if (i < n && (char.IsLetter(sql[i]) || sql[i] == '_')) toks.Add(new Tok(Kind.Space, " "));
                }
                else
                {
                    i++;
                    toks.Add(new Tok(Kind.Sym, c.ToString()));
                }
            }
            return toks;
        }

        private static string Join(IEnumerable<Tok> toks)
        {
            var sb = new StringBuilder();
            foreach (Tok t in toks) sb.Append(t.Text);
            return sb.ToString();
        }

        private static string Unquote(string name)
        {
            return name.TrimStart('[').TrimEnd(']');
        }

        private static string IndexName(string table, string index)
        {
            return "[" + Unquote(table) + "_" + Unquote(index) + "]";
        }

        /// <summary>Index of the token after the parenthesis that closes the one at open.</summary>
        private static int Close(List<Tok> toks, int open)
        {
            int depth = 0;
            for (int i = open; i < toks.Count; i++)
            {
                if (toks[i].Text == "(") depth++;
                else if (toks[i].Text == ")" && --depth == 0) return i + 1;
            }
            return toks.Count;
        }

        /// <summary>The comma-separated items between from and to, at the outer level.</summary>
        private static List<List<Tok>> SplitTop(List<Tok> toks, int from, int to)
        {
            var items = new List<List<Tok>>();
            var item = new List<Tok>();
            int depth = 0;
            for (int i = from; i < to; i++)
            {
                Tok t = toks[i];
                if (t.Text == "(") depth++;
                if (t.Text == ")") depth--;
                if (depth == 0 && t.Text == ",") { items.Add(item); item = new List<Tok>(); }
                else item.Add(t);
            }
            items.Add(item);
            return items;
        }

        /// <summary>Where a SELECT names its INTO table (at the outer level, before FROM); 0 if it does not.</summary>
        private static int IntoAt(List<Tok> toks)
        {
            int depth = 0;
            for (int i = 0; i < toks.Count; i++)
            {
                if (toks[i].Text == "(") depth++;
                else if (toks[i].Text == ")") depth--;
                else if (depth == 0 && toks[i].Is("FROM")) return 0;
                else if (depth == 0 && toks[i].Is("INTO")) return i;
            }
            return 0;
        }

        private static int Next(List<Tok> toks, int i)
        {
            while (i < toks.Count && toks[i].Kind == Kind.Space) i++;
            return i;
        }

        private static int Previous(List<Tok> toks, int i)
        {
            while (i >= 0 && toks[i].Kind == Kind.Space) i--;
            return i;
        }

        /// <summary>Expressions, literals and clauses that Jet writes otherwise than SQLite.</summary>
        private static List<Tok> Rewrite(List<Tok> toks)
        {
            var limits = new Dictionary<int, string>();
            var output = new List<Tok>();
            int depth = 0;
            for (int i = 0; i < toks.Count; i++)
            {
                Tok t = toks[i];
                int prev = Previous(toks, i - 1), next = Next(toks, i + 1);
                Tok before = prev >= 0 ? toks[prev] : null, after = next < toks.Count ? toks[next] : null;
                if (t.Text == "(") depth++;
                if (t.Text == ")")
                {
                    if (limits.ContainsKey(depth)) { output.Add(new Tok(Kind.Space, " LIMIT " + limits[depth])); limits.Remove(depth); }
                    depth--;
                }

                if (t.Kind == Kind.Date)
                {
                    // Jet keeps a date as a number, so date + 1 is the next day; here the date
                    // becomes text such as '2001-02-03', and SQLite's arithmetic on that text does
                    // not give a date.
                    output.Add(new Tok(Kind.Str, "'" + DateLiteral(t.Text) + "'"));
                }
                else if (t.Kind == Kind.Str && DateText.IsMatch(t.Text) && IsDate(t.Text.Trim('\'')))
                {
                    // Jet reads such text as the date it names wherever a date is meant; kept in one form it compares as that date.
                    output.Add(new Tok(Kind.Str, "'" + DateLiteral(t.Text.Trim('\'')) + "'"));
                }
                else if (t.Is("TOP") && after != null && after.Kind == Kind.Num && before != null && (before.Is("SELECT") || before.Is("DISTINCT")))
                {
                    limits[depth] = after.Text;
                    i = next;
                }
                else if ((t.Is("Yes") || t.Is("No") || t.Is("True") || t.Is("False")) && (before == null || before.Text != ".") && (after == null || after.Text != "("))
                {
                    // Jet's True is -1, but this stub writes Yes and True as 1, so a Yes/No value
                    // read back or compared with -1 gives other results than Jet.
                    output.Add(new Tok(Kind.Num, t.Is("Yes") || t.Is("True") ? "1" : "0"));
                }
                else if (t.Is("IsNull") && after != null && after.Text == "(")
                {
                    int close = Close(toks, next);
                    List<List<Tok>> args = SplitTop(toks, next + 1, close - 1);
                    if (args.Count != 1)
                        throw new OleDbException("Wrong number of arguments used with function in query expression '" + Join(toks.GetRange(i, close - i)) + "'.", null);
                    output.Add(new Tok(Kind.Sym, "(("));
                    output.AddRange(Rewrite(args[0]));
                    // Jet's IsNull gives True, which is -1, for a null argument; the IS NULL
                    // written here gives 1.
                    output.Add(new Tok(Kind.Sym, ") IS NULL)"));
                    i = close - 1;
                }
                else if (t.Text == "&" || (t.Text == "+" && ((before != null && Textual(before)) || (after != null && Textual(after)))))
                {
                    // Jet's & reads Null as empty text, so 'a' & Null gives 'a'; SQLite's ||
                    // written here gives NULL instead.
                    output.Add(new Tok(Kind.Sym, "||"));
                }
                else if (t.Text == "/")
                {
                    // Jet divides as floating point, SQLite keeps whole numbers whole.
                    output.Add(new Tok(Kind.Sym, "* 1.0 /"));
                }
                else if (t.Is("ALIKE"))
                {
                    output.Add(new Tok(Kind.Word, "LIKE"));
                }
                else if (t.Is("@@IDENTITY"))
                {
                    output.Add(new Tok(Kind.Word, "last_insert_rowid()"));
                }
                else
                {
                    output.Add(t);
                }
            }
            if (limits.ContainsKey(0)) output.Add(new Tok(Kind.Space, " LIMIT " + limits[0]));
            return output;
        }

        /// <summary>A string literal that Jet's + joins as text rather than adds.</summary>
        private static bool Textual(Tok t)
        {
            double d;
            return t.Kind == Kind.Str && !double.TryParse(t.Text.Trim('\''), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        private static bool IsDate(string text)
        {
            DateTime value;
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value);
        }

        /// <summary>Jet reads #...# in US order; stored as text that sorts as the date does.</summary>
        private static string DateLiteral(string text)
        {
            DateTime value;
            string[] formats = { "yyyy-M-d", "yyyy-M-d H:m", "yyyy-M-d H:m:s", "yyyy-M-d H:m:s.FFFFFFF", "yyyy/M/d", "yyyy/M/d H:m:s" };
            if (!DateTime.TryParseExact(text.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value)
                && !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value))
                throw new OleDbException("Syntax error in date in query expression '#" + text + "#'.", null);
            return value.TimeOfDay == TimeSpan.Zero ? value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static string CreateTable(List<Tok> toks)
        {
            int open = toks.FindIndex(t => t.Text == "(");
            int close = Close(toks, open);
            List<List<Tok>> items = SplitTop(toks, open + 1, close - 1);
            string counter = null;
            var defs = new List<string>();
            foreach (List<Tok> item in items)
            {
                List<Tok> words = item.FindAll(t => t.Kind != Kind.Space);
                if (words.Count > 1 && (words[1].Is("AUTOINCREMENT") || words[1].Is("COUNTER"))) counter = Unquote(words[0].Text);
            }
            foreach (List<Tok> item in items)
            {
                List<Tok> words = item.FindAll(t => t.Kind != Kind.Space);
                if (words.Count == 0) continue;
                if (words[0].Is("CONSTRAINT") || words[0].Is("PRIMARY"))
                {
                    int key = words.FindIndex(t => t.Is("KEY"));
                    if (counter != null && words.Exists(t => t.Is("PRIMARY")) && key + 3 == words.Count - 1 && Unquote(words[key + 2].Text).Equals(counter, StringComparison.OrdinalIgnoreCase))
                        continue;
                    defs.Add(Join(item).Trim());
                }
                else defs.Add(ColumnDef(item));
            }
            return Join(toks.GetRange(0, open)) + "(" + string.Join(", ", defs) + ")";
        }

        /// <summary>A Jet column definition in SQLite's words: the counter becomes the rowid, Text compares as Jet does.</summary>
        private static string ColumnDef(List<Tok> item)
        {
            List<Tok> words = item.FindAll(t => t.Kind != Kind.Space);
            string name = words[0].Text;
            string type = words.Count > 1 ? words[1].Text : "";
            int rest = 2;
            string size = "";
            if (words.Count > 2 && words[2].Text == "(")
            {
                int close = Close(words, 2);
                size = Join(words.GetRange(2, close - 2));
                rest = close;
            }
            var constraints = new List<string>();
            bool isCounter = type.Equals("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) || type.Equals("COUNTER", StringComparison.OrdinalIgnoreCase);
            for (int i = rest; i < words.Count; i++)
            {
                if (isCounter && (words[i].Is("PRIMARY") || words[i].Is("KEY"))) continue;
                constraints.Add(words[i].Text);
            }
            string def;
            switch (type.ToUpperInvariant())
            {
                case "AUTOINCREMENT":
                case "COUNTER":
                    def = name + " INTEGER PRIMARY KEY AUTOINCREMENT"; break;
                case "MEMO":
                case "LONGTEXT":
                    // SQLite's NOCASE folds only ASCII letters, so text with other letters
                    // compares case-sensitively here, while Jet compares all letters without case.
                    def = name + " TEXT COLLATE NOCASE"; break;
                case "TEXT":
                case "CHAR":
                case "VARCHAR":
                case "NVARCHAR":
                case "NTEXT":
                    def = name + " " + type + size + " COLLATE NOCASE"; break;
                case "NUMBER":
                    def = name + " DOUBLE"; break;
                case "YESNO":
                case "BIT":
                    // A Jet Yes/No field is No until set.
                    def = name + " " + type + " DEFAULT 0"; break;
                default:
                    def = (name + " " + type + size).Trim(); break;
            }
            return constraints.Count == 0 ? def : def + " " + string.Join(" ", constraints);
        }

        /// <summary>SQLite cannot change a column's type in place, so the table is built again around the new one.</summary>
        private static List<string> AlterColumn(SqliteConnection connection, string table, List<Tok> item)
        {
            string column = Unquote(item.Find(t => t.Kind != Kind.Space).Text);
            var names = new List<string>();
            var indexes = new List<string>();
            List<string> defs = Columns(connection, table, column, item, names, indexes);
            string temp = "[" + table + "__jet]";
            var result = new List<string>();
            result.Add("CREATE TABLE " + temp + " (" + string.Join(", ", defs) + ")");
            result.Add("INSERT INTO " + temp + " SELECT " + string.Join(", ", names) + " FROM [" + table + "]");
            result.Add("DROP TABLE [" + table + "]");
            result.Add("ALTER TABLE " + temp + " RENAME TO [" + table + "]");
            result.AddRange(indexes);
            return result;
        }

        /// <summary>
        /// Jet's make-table query (SELECT ... INTO t FROM ...): a copy of one whole table keeps its column types.
        /// </summary>
        private static List<string> SelectInto(SqliteConnection connection, List<Tok> toks, int into)
        {
            int name = Next(toks, into + 1), from = Next(toks, name + 1);
            List<Tok> list = toks.GetRange(1, into - 1).FindAll(t => t.Kind != Kind.Space);
            int source = Next(toks, from + 1), after = Next(toks, source + 1);
            string target = Join(toks.GetRange(name, 1));
            string rest = Join(Rewrite(toks.GetRange(from, toks.Count - from)));
            if (list.Count == 1 && list[0].Text == "*" && (after == toks.Count || toks[after].Is("WHERE") || toks[after].Is("ORDER")))
            {
                List<string> defs = Columns(connection, Unquote(toks[source].Text), null, null, new List<string>(), new List<string>());
                return new List<string> { "CREATE TABLE " + target + " (" + string.Join(", ", defs) + ")", "INSERT INTO " + target + " SELECT * " + rest };
            }
            return new List<string> { "CREATE TABLE " + target + " AS SELECT " + Join(Rewrite(toks.GetRange(1, into - 1))) + " " + rest };
        }

        /// <summary>The column definitions of a table (with one column given a new definition), its column names and index statements.</summary>
        private static List<string> Columns(SqliteConnection connection, string table, string column, List<Tok> item, List<string> names, List<string> indexes)
        {
            var defs = new List<string>();
            string createSql = "";
            using (var cmd = new SqliteCommand("SELECT type, sql FROM sqlite_master WHERE tbl_name = @t AND sql IS NOT NULL", connection))
            {
                cmd.Parameters.Add(new SqliteParameter("@t", table));
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        if (r.GetString(0) == "table") createSql = r.GetString(1);
                        else if (r.GetString(0) == "index") indexes.Add(r.GetString(1));
                    }
            }
            if (createSql == "")
                throw new OleDbException("The Microsoft Jet database engine cannot find the input table or query '" + table + "'.  Make sure it exists and that its name is spelled correctly.", null);
            bool found = false;
            using (var cmd = new SqliteCommand("PRAGMA table_info([" + table + "])", connection))
            using (SqliteDataReader r = cmd.ExecuteReader())
                while (r.Read())
                {
                    string name = r.GetString(1);
                    string type = r.IsDBNull(2) ? "" : r.GetString(2);
                    bool notNull = Convert.ToInt64(r.GetValue(3)) != 0;
                    bool key = Convert.ToInt64(r.GetValue(5)) != 0;
                    string def;
                    if (name.Equals(column, StringComparison.OrdinalIgnoreCase))
                    {
                        found = true;
                        def = ColumnDef(item);
                    }
                    else if (key && type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase) && createSql.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0)
                        def = "[" + name + "] INTEGER PRIMARY KEY AUTOINCREMENT";
                    else
                    {
                        def = ColumnDef(Lex("[" + name + "] " + type, false));
                        if (key) def += " PRIMARY KEY";
                        if (notNull) def += " NOT NULL";
                        if (!r.IsDBNull(4)) def += " DEFAULT " + r.GetString(4);
                    }
                    defs.Add(def);
                    names.Add("[" + name + "]");
                }
            if (column != null && !found)
                throw new OleDbException("The field '" + column + "' does not exist in table '" + table + "'.", null);
            return defs;
        }
    }
}
