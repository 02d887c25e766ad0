// Stand-in for Microsoft SQL Server: reads T-SQL and turns it into SQLite SQL.
using System.Text;

namespace SqlServerStandIn;

enum K { Word, Quoted, Str, Num, Var, Sym }

record Tok(K Kind, string Text)
{
    public bool Is(params string[] words) => (Kind == K.Word) && words.Any(w => w.Equals(Text, StringComparison.OrdinalIgnoreCase));
    public bool IsSym(string s) => Kind == K.Sym && Text == s;
    public bool IsName => Kind == K.Word || Kind == K.Quoted;
}

class SqlError : Exception
{
    public int Number;
    public SqlError(string message, int number = 50000) : base(message) { Number = number; }
}

static class TSql
{
    static readonly string[] StatementStarts = { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "SET", "DECLARE", "EXEC", "EXECUTE", "IF", "PRINT", "USE", "BEGIN", "COMMIT", "ROLLBACK", "TRUNCATE", "GRANT", "RETURN" };

    public static List<Tok> Tokenize(string s)
    {
        var list = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int nest = 0;
                do
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { nest++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { nest--; i += 2; }
                    else i++;
                } while (nest > 0 && i < n);
                continue;
            }
            // The N prefix is dropped, so N'...' and '...' give the same string, whereas in SQL
            // Server only the first is Unicode and the second passes through the database's code
            // page.
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : c;
                var sb = new StringBuilder();
                i++;
                while (true)
                {
                    if (i >= n) throw new SqlError("Unclosed quotation mark after the character string '" + sb + "'.", 105);
                    if (s[i] == close)
                    {
                        if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                        i++;
                        break;
                    }
                    sb.Append(s[i++]);
                }
                list.Add(new Tok(c == '\'' ? K.Str : K.Quoted, sb.ToString()));
                continue;
            }
            int start = i;
            if (c == '@')
            {
                i++;
                if (i < n && s[i] == '@') i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                list.Add(new Tok(K.Var, s.Substring(start, i - start)));
                continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == '+' || s[i] == '-') && (s[i - 1] == 'e' || s[i - 1] == 'E') && !s.Substring(start, i - start).StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    for (i++; i < n && char.IsDigit(s[i]); i++) { }
                list.Add(new Tok(K.Num, s.Substring(start, i - start)));
                continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                list.Add(new Tok(K.Word, s.Substring(start, i - start)));
                continue;
            }
            string two = i + 1 < n ? s.Substring(i, 2) : "";
            if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "!<" || two == "!>") { list.Add(new Tok(K.Sym, two)); i += 2; continue; }
            list.Add(new Tok(K.Sym, c.ToString()));
            i++;
        }
        return list;
    }

    /// <summary>Splits a batch into statements: at ';' and where a new statement begins, as SQL Server does.</summary>
    public static List<List<Tok>> Split(List<Tok> t)
    {
        var result = new List<List<Tok>>();
        var cur = new List<Tok>();
        Tok lead = null; // the keyword that began the current statement (for IF: the statement it guards)
        int depth = 0;
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (cur.Count == 0 && k.IsSym(";")) continue;
            if (cur.Count > 0 && IsBodyStatement(cur)) { cur.Add(k); continue; }
            if (k.IsSym("(")) depth++;
            if (k.IsSym(")")) depth--;
            if (depth == 0 && k.IsSym(";")) { result.Add(cur); cur = new List<Tok>(); continue; }
            if (depth == 0 && cur.Count > 0 && k.Is(StatementStarts))
            {
                if (lead.Is("IF") && ReferenceEquals(cur[0], lead)) { lead = k; cur.Add(k); continue; }
                if (StartsNew(lead, cur, k, t[i - 1])) { result.Add(cur); cur = new List<Tok>(); }
            }
            if (cur.Count == 0) lead = k;
            cur.Add(k);
        }
        if (cur.Count > 0) result.Add(cur);
        return result;
    }

    // CREATE PROCEDURE, FUNCTION, VIEW and TRIGGER take the rest of the batch as their body.
    static bool IsBodyStatement(List<Tok> cur) =>
        cur.Count >= 2 && cur[0].Is("CREATE", "ALTER") && cur[1].Is("PROC", "PROCEDURE", "FUNCTION", "VIEW", "TRIGGER");

    static bool StartsNew(Tok lead, List<Tok> cur, Tok k, Tok prev)
    {
        if (prev.Is("UNION", "ALL", "EXCEPT", "INTERSECT", "GRANT") || prev.IsSym(",") || (prev.Is("ON") && k.Is("DELETE", "UPDATE"))) return false;
        var rest = cur.Skip(cur.FindIndex(x => ReferenceEquals(x, lead)) + 1);
        if (k.Is("SET")) return !lead.Is("UPDATE", "ALTER");
        if (k.Is("DROP")) return !lead.Is("ALTER");
        if (k.Is("SELECT")) return !(lead.Is("INSERT", "WITH") && !rest.Any(x => x.Is("SELECT", "VALUES")));
        return true;
    }

    public static string Emit(IEnumerable<Tok> toks)
    {
        var sb = new StringBuilder();
        foreach (var k in toks)
        {
            if (sb.Length > 0) sb.Append(' ');
            sb.Append(k.Kind switch
            {
                K.Quoted => "\"" + k.Text.Replace("\"", "\"\"") + "\"",
                K.Str => "'" + k.Text.Replace("'", "''") + "'",
                _ => k.Text,
            });
        }
        return sb.ToString();
    }

    /// <summary>Turns one T-SQL query or data statement into SQLite.</summary>
    public static string Translate(List<Tok> t, Func<string, List<Tok>> inlineFunction)
    {
        var o = new List<Tok>();
        var limits = new Stack<(int depth, List<Tok> count)>();
        int depth = 0;
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            Tok next = i + 1 < t.Count ? t[i + 1] : null;
            Tok prev = o.Count > 0 ? o[^1] : null;
            if (k.IsName && k.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && next != null && next.IsSym(".")) { i++; continue; }
            if (k.IsName && k.Text.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) && next != null && next.IsSym(".") && i + 2 < t.Count && Catalog.TryGetValue(t[i + 2].Text, out var view))
            {
                o.Add(new Tok(K.Word, "(" + view + ")"));
                i += 2;
                Alias(t, i, o);
                continue;
            }
            if (k.Is("TOP") && prev != null && prev.Is("SELECT", "DISTINCT", "ALL"))
            {
                var count = new List<Tok>();
                if (next.IsSym("("))
                {
                    int d = 0;
                    for (i++; i < t.Count; i++)
                    {
                        if (t[i].IsSym("(")) d++;
                        if (t[i].IsSym(")")) d--;
                        count.Add(t[i]);
                        if (d == 0) break;
                    }
                }
                else count.Add(t[++i]);
                if (i + 1 < t.Count && t[i + 1].Is("PERCENT")) throw new SqlError("TOP PERCENT is not supported by the stand-in for SQL Server.");
                limits.Push((depth, count));
                continue;
            }
            if (k.IsSym("(")) depth++;
            if (k.IsSym(")"))
            {
                FlushLimits(o, limits, depth);
                depth--;
            }
            if (k.Is("UNION", "EXCEPT", "INTERSECT")) FlushLimits(o, limits, depth);
            if (k.Is("DELETE") && next != null && !next.Is("FROM")) { o.Add(k); o.Add(new Tok(K.Word, "FROM")); continue; }
            if (k.Is("INSERT") && next != null && !next.Is("INTO")) { o.Add(k); o.Add(new Tok(K.Word, "INTO")); continue; }
            if (k.Kind == K.Word && next != null && next.IsSym("("))
            {
                if (k.Is("ISNULL")) { o.Add(new Tok(K.Word, "IFNULL")); continue; }
                // SQLite's LENGTH counts trailing spaces, which SQL Server's LEN leaves out.
                if (k.Is("LEN")) { o.Add(new Tok(K.Word, "LENGTH")); continue; }
                // GETDATE() becomes a text value of the local time, where SQL Server returns a
                // datetime.
                if (k.Is("GETDATE") && i + 2 < t.Count && t[i + 2].IsSym(")")) { o.Add(new Tok(K.Word, Now)); i += 2; continue; }
                var body = prev != null && (prev.Is("FROM", "JOIN") || prev.IsSym(",")) ? inlineFunction(k.Text) : null;
                if (body != null) { i = InlineFunction(t, i, body, o, inlineFunction); continue; }
            }
            if (k.Kind == K.Var)
            {
                // SQLite's last_insert_rowid gives the rowid of the last insert into any rowid
                // table, so it is not NULL after an insert into a table with no identity column,
                // as SQL Server's @@IDENTITY would be.
                if (k.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) { o.Add(new Tok(K.Word, "last_insert_rowid()")); continue; }
                // changes() counts only rows changed by the last INSERT, UPDATE or DELETE, while
                // SQL Server's @@ROWCOUNT also counts the rows a SELECT returned.
                if (k.Text.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase)) { o.Add(new Tok(K.Word, "changes()")); continue; }
                o.Add(new Tok(K.Var, k.Text.ToLowerInvariant()));
                continue;
            }
            if (k.Kind == K.Word && prev != null && prev.Is("AS")) { o.Add(new Tok(K.Quoted, k.Text)); continue; } // an alias such as isnull
            // a bit compared with 'True' / 'False'
            if (k.Kind == K.Str && prev != null && (prev.IsSym("=") || prev.IsSym("<>") || prev.IsSym("!=")) && (k.Text.Equals("true", StringComparison.OrdinalIgnoreCase) || k.Text.Equals("false", StringComparison.OrdinalIgnoreCase)))
            {
                o.Add(new Tok(K.Num, k.Text.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : "0"));
                continue;
            }
            // '+' beside a string literal joins strings
            if (k.IsSym("+") && ((prev != null && prev.Kind == K.Str) || (next != null && next.Kind == K.Str))) { o.Add(new Tok(K.Sym, "||")); continue; }
            o.Add(k);
        }
        FlushLimits(o, limits, 0);
        return Emit(o);
    }

    public const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

    static void FlushLimits(List<Tok> o, Stack<(int depth, List<Tok> count)> limits, int depth)
    {
        while (limits.Count > 0 && limits.Peek().depth == depth)
        {
            o.Add(new Tok(K.Word, "LIMIT"));
            o.AddRange(limits.Pop().count);
        }
    }

    // FROM f(args): the body of an inline table-valued function with its parameters replaced by the arguments
    static int InlineFunction(List<Tok> t, int i, List<Tok> function, List<Tok> o, Func<string, List<Tok>> inlineFunction)
    {
        string name = t[i].Text;
        var args = new List<List<Tok>> { new List<Tok>() };
        int d = 0;
        for (i += 2; i < t.Count; i++)
        {
            if (t[i].IsSym("(")) d++;
            if (t[i].IsSym(")") && d-- == 0) break;
            if (d == 0 && t[i].IsSym(",")) args.Add(new List<Tok>());
            else args[^1].Add(t[i]);
        }
        // function: CREATE FUNCTION name ( @p type, ... ) RETURNS TABLE [AS] RETURN [(] select [)]
        var names = new List<string>();
        int j = function.FindIndex(x => x.IsSym("("));
        for (int pd = 0; j < function.Count; j++)
        {
            if (function[j].IsSym("(")) pd++;
            if (function[j].IsSym(")") && --pd == 0) break;
            if (function[j].Kind == K.Var) names.Add(function[j].Text);
        }
        int r = function.FindIndex(j, x => x.Is("RETURN"));
        var body = new List<Tok>();
        foreach (var x in function.Skip(r + 1))
        {
            int p = x.Kind == K.Var ? names.FindIndex(nm => nm.Equals(x.Text, StringComparison.OrdinalIgnoreCase)) : -1;
            if (p < 0) { body.Add(x); continue; }
            body.Add(new Tok(K.Sym, "("));
            body.AddRange(p < args.Count ? args[p] : new List<Tok> { new Tok(K.Word, "NULL") });
            body.Add(new Tok(K.Sym, ")"));
        }
        if (body.Count > 0 && body[0].IsSym("(") && body[^1].IsSym(")")) { body.RemoveAt(0); body.RemoveAt(body.Count - 1); }
        o.Add(new Tok(K.Word, "(" + Translate(body, inlineFunction) + ")"));
        Alias(t, i, o);
        return i;
    }

    // a sub-select standing for the named object t[i] takes its name, unless the query gives it an alias
    static void Alias(List<Tok> t, int i, List<Tok> o)
    {
        Tok after = i + 1 < t.Count ? t[i + 1] : null;
        if (after == null || !(after.Is("AS") || (after.IsName && !after.Is("WHERE", "ORDER", "GROUP", "JOIN", "INNER", "LEFT", "RIGHT", "CROSS", "ON", "UNION", "HAVING"))))
            o.Add(new Tok(K.Quoted, t[i].Text));
    }

    // SQL Server's INFORMATION_SCHEMA views, read from SQLite's own catalog
    const string Objects = "m.type IN ('table', 'view') AND m.name NOT LIKE 'sqlite%' AND m.name <> 'standin_objects'";
    /// <summary>
    /// Each row reports a fixed catalog name and the schema dbo, and only TABLES and COLUMNS exist,
    /// whereas SQL Server reports the real database and schema and has many more views.
    /// </summary>
    static readonly Dictionary<string, string> Catalog = new(StringComparer.OrdinalIgnoreCase)
    {
        ["TABLES"] = "SELECT 'MelnoLia' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, CASE m.type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM sqlite_master m WHERE " + Objects,
        ["COLUMNS"] = "SELECT 'MelnoLia' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, "
            + "CASE WHEN p.\"notnull\" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, "
            + "CASE WHEN lower(p.type) = 'integer' THEN 'int' ELSE substr(p.type, 1, instr(replace(p.type, '_', '(') || '(', '(') - 1) END COLLATE NOCASE AS DATA_TYPE, "
            + "CASE WHEN p.type LIKE '%\\_max' ESCAPE '\\' THEN -1 WHEN instr(p.type, '(') > 0 THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH "
            + "FROM sqlite_master m JOIN pragma_table_xinfo(m.name) p WHERE " + Objects,
    };
}
