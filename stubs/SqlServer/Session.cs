// Stand-in for Microsoft SQL Server: one client session, running T-SQL statements on the SQLite file.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>What one statement gives back: a result set, a row count, or a change of transaction.</summary>
class Result
{
    public string[] Names, Types;       // a result set when Names is set
    public List<object[]> Rows;
    public long Count = -1;             // rows affected, -1 for none
    public ushort Cmd;                  // 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update
    public byte Tran;                   // 8 begin, 9 commit, 10 rollback transaction
}

class Param
{
    public string Name;
    public byte Status;                 // 1: output
    public SqlType Type;
    public object Value;
}

class Session : IDisposable
{
    readonly SqliteConnection db;
    public int TranCount;
    public long TranId;

    public Session(string file)
    {
        db = new SqliteConnection("Data Source=" + file + ";Pooling=False");
        db.Open();
        // Chinese_PRC_CI_AS: case and trailing spaces ignored, Chinese in the order of code page 936 (pinyin)
        db.CreateCollation("CI", (a, b) => Ci(a).AsSpan().SequenceCompareTo(Ci(b)));
        db.CreateCollation("DT", (a, b) => TryDate(a, out var x) && TryDate(b, out var y) ? x.CompareTo(y) : string.CompareOrdinal(a, b));
        db.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        db.CreateFunction("object_id", (string name) => ObjectId(name), false);
        // The type argument is ignored, so any object with that name gives an id, whereas SQL
        // Server returns NULL when the object is not of the given type.
        db.CreateFunction("object_id", (string name, string type) => ObjectId(name), false);
        Exec("PRAGMA journal_mode=WAL");
        Exec("CREATE TABLE IF NOT EXISTS standin_objects (name text PRIMARY KEY COLLATE NOCASE, kind text, body text)");
    }

    public void Dispose() => db.Dispose();

    static byte[] Ci(string s) => Tds.Gbk.GetBytes(s.TrimEnd(' ').ToUpperInvariant());

    public static bool TryDate(string s, out DateTime d) =>
        DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);

    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

    long? ObjectId(string name)
    {
        name = LastName(TSql.Tokenize(name ?? ""));
        using var c = db.CreateCommand();
        c.CommandText = "SELECT rowid FROM sqlite_master WHERE name=@n COLLATE NOCASE UNION ALL SELECT -rowid FROM standin_objects WHERE name=@n";
        c.Parameters.AddWithValue("@n", name);
        return c.ExecuteScalar() as long?;
    }

    void Exec(string sql)
    {
        using var c = db.CreateCommand();
        c.CommandText = sql;
        c.ExecuteNonQuery();
    }

    public void Reset()
    {
        if (TranCount > 0) Rollback(new List<Result>());
    }

    public void Batch(string sql, IDictionary<string, object> args, List<Result> output)
    {
        foreach (var statement in TSql.Split(TSql.Tokenize(sql)))
        {
            try { Statement(statement, args, output); }
            catch (Exception e) when (e is SqliteException or InvalidOperationException) { throw Error(e); }
        }
    }

    static SqlError Error(Exception e)
    {
        string m = e.Message;
        var quoted = Regex.Match(m, "^SQLite Error \\d+: '(.*)'\\.?$", RegexOptions.Singleline);
        if (quoted.Success) m = quoted.Groups[1].Value;
        var missing = Regex.Match(m, "^Must add values for the following parameters: (@\\w+)");
        if (missing.Success) return new SqlError("The parameterized query expects the parameter '" + missing.Groups[1].Value + "', which was not supplied.", 8178);
        var name = Regex.Match(m, "^no such (table|column): (.*)$");
        if (name.Success)
            return name.Groups[1].Value == "table" ? new SqlError("Invalid object name '" + name.Groups[2].Value + "'.", 208) : new SqlError("Invalid column name '" + name.Groups[2].Value + "'.", 207);
        // Any other SQLite message passes through with number 50000, where SQL Server would raise
        // its own message and error number.
        return new SqlError(m);
    }

    void Statement(List<Tok> t, IDictionary<string, object> args, List<Result> output)
    {
        var first = t[0];
        Tok second = t.Count > 1 ? t[1] : new Tok(K.Sym, "");
        if (first.Is("CREATE", "ALTER"))
        {
            int i = 1;
            while (t[i].Is("UNIQUE", "CLUSTERED", "NONCLUSTERED")) i++;
            if (first.Is("CREATE") && second.Is("TABLE")) Exec(CreateTable(t));
            else if (first.Is("CREATE") && second.Is("VIEW")) Exec(CreateView(t));
            else if (t[i].Is("PROC", "PROCEDURE", "FUNCTION"))
            {
                string kind = t[i].Is("FUNCTION") ? "FUNCTION" : "PROCEDURE";
                int j = i + 1;
                string name = ReadName(t, ref j);
                if (first.Is("ALTER")) Record("DELETE FROM standin_objects WHERE name=@n", name, null, null);
                // The procedure or function text is stored without being parsed, so a syntax error
                // in it is not raised at CREATE or ALTER as SQL Server raises it.
                Record("INSERT INTO standin_objects(name, kind, body) VALUES (@n, @k, @b)", name, kind, TSql.Emit(t));
            }
            else if (first.Is("CREATE") && t[i].Is("INDEX")) Exec(CreateIndex(t, i));
            else if (first.Is("ALTER") && second.Is("TABLE")) AlterTable(t);
            else throw new SqlError("The stand-in for SQL Server does not take " + first.Text + " " + t[i].Text + ".");
            output.Add(new Result());
            return;
        }
        if (first.Is("DROP"))
        {
            int i = 2;
            bool ifExists = t.Count > 3 && t[2].Is("IF") && t[3].Is("EXISTS");
            if (ifExists) i = 4;
            while (i < t.Count)
            {
                string name = ReadName(t, ref i);
                if (second.Is("PROC", "PROCEDURE", "FUNCTION"))
                {
                    if (Record("DELETE FROM standin_objects WHERE name=@n", name, null, null) == 0 && !ifExists)
                        throw new SqlError("Cannot drop the " + second.Text.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission.", 3701);
                }
                else if (second.Is("TABLE", "VIEW", "INDEX"))
                {
                    if (!ifExists && ObjectId(name) == null)
                        throw new SqlError("Cannot drop the " + second.Text.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission.", 3701);
                    Exec("DROP " + second.Text.ToUpperInvariant() + " IF EXISTS \"" + name + "\"");
                }
                else throw new SqlError("The stand-in for SQL Server does not take DROP " + second.Text + ".");
                while (i < t.Count && !t[i].IsSym(",")) i++; // DROP INDEX ix ON table
                i++;
            }
            output.Add(new Result());
            return;
        }
        if (first.Is("IF"))
        {
            int body = 1, depth = 0;
            for (; body < t.Count; body++)
            {
                if (t[body].IsSym("(")) depth++;
                if (t[body].IsSym(")")) depth--;
                if (depth == 0 && t[body].Is("SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "EXEC", "EXECUTE", "PRINT", "SET")) break;
            }
            var test = new List<Result>();
            Query("SELECT CASE WHEN " + TSql.Translate(t.GetRange(1, body - 1), InlineFunction) + " THEN 1 ELSE 0 END", args, test, 0xC1);
            if (Convert.ToInt64(test[0].Rows[0][0]) == 1 && body < t.Count) Statement(t.GetRange(body, t.Count - body), args, output);
            return;
        }
        if (first.Is("BEGIN") && second.Is("TRAN", "TRANSACTION")) { Begin(output); return; }
        if (first.Is("COMMIT")) { Commit(output); return; }
        if (first.Is("ROLLBACK")) { Rollback(output); return; }
        // These are accepted and do nothing: no SET option takes effect, USE does not switch
        // databases, PRINT sends no message and DECLARE creates no variable, unlike SQL Server,
        // which carries out each one.
        if (first.Is("SET", "USE", "PRINT", "GRANT", "DECLARE")) { output.Add(new Result()); return; }
        if (first.Is("TRUNCATE"))
        {
            int i = 2;
            // The table is emptied with DELETE, so an identity column keeps counting from where it
            // was, whereas SQL Server's TRUNCATE TABLE resets the identity seed.
            Query("DELETE FROM \"" + ReadName(t, ref i) + "\"", args, new List<Result>(), 0xC4);
            output.Add(new Result());
            return;
        }
        if (first.Is("EXEC", "EXECUTE")) throw new SqlError("The stand-in for SQL Server runs procedures only as RPC requests.");
        ushort cmd = first.Is("INSERT") ? (ushort)0xC3 : first.Is("DELETE") ? (ushort)0xC4 : first.Is("UPDATE") ? (ushort)0xC5 : (ushort)0xC1;
        Query(TSql.Translate(t, InlineFunction), args, output, cmd);
    }

    public void Query(string sql, IDictionary<string, object> args, List<Result> output, ushort cmd)
    {
        using var c = db.CreateCommand();
        c.CommandText = sql;
        if (args != null)
            foreach (var a in args)
                c.Parameters.AddWithValue(a.Key, a.Value switch
                {
                    null => DBNull.Value,
                    DateTime d => d.ToString(DateFormat, CultureInfo.InvariantCulture),
                    bool b => b ? 1 : 0,
                    decimal m => (double)m,
                    Guid g => g.ToString().ToUpperInvariant(),
                    var v => v,
                });
        using var r = c.ExecuteReader();
        var result = new Result { Cmd = cmd };
        if (r.FieldCount > 0)
        {
            result.Names = new string[r.FieldCount];
            result.Types = new string[r.FieldCount];
            result.Rows = new List<object[]>();
            for (int i = 0; i < r.FieldCount; i++)
            {
                string name = r.GetName(i);
                result.Names[i] = Regex.IsMatch(name, "^[\\p{L}_#@$][\\p{L}\\p{N}_#@$]*$") ? name : ""; // an expression has no name
                result.Types[i] = r.GetDataTypeName(i);
            }
            while (r.Read())
            {
                var row = new object[r.FieldCount];
                r.GetValues(row);
                result.Rows.Add(row);
            }
            result.Count = result.Rows.Count;
        }
        else if (cmd != 0xC1) result.Count = r.RecordsAffected;
        output.Add(result);
    }

    List<Tok> InlineFunction(string name)
    {
        using var c = db.CreateCommand();
        c.CommandText = "SELECT body FROM standin_objects WHERE kind='FUNCTION' AND name=@n";
        c.Parameters.AddWithValue("@n", name);
        var body = c.ExecuteScalar() as string;
        if (body == null) return null;
        var t = TSql.Tokenize(body);
        int returns = t.FindIndex(x => x.Is("RETURNS"));
        return returns > 0 && t[returns + 1].Is("TABLE") ? t : null;
    }

    int Record(string sql, string name, string kind, string body)
    {
        using var c = db.CreateCommand();
        c.CommandText = sql;
        c.Parameters.AddWithValue("@n", name);
        c.Parameters.AddWithValue("@k", (object)kind ?? DBNull.Value);
        c.Parameters.AddWithValue("@b", (object)body ?? DBNull.Value);
        return c.ExecuteNonQuery();
    }

    // a name such as [dbo].[X] or MelnoLia.dbo.X: the last part
    static string ReadName(List<Tok> t, ref int i)
    {
        string name = t[i].Text;
        while (i + 2 < t.Count && t[i + 1].IsSym(".") && t[i + 2].IsName) { i += 2; name = t[i].Text; }
        i++;
        return name;
    }

    static string LastName(List<Tok> t)
    {
        int i = 0;
        return t.Count == 0 ? "" : ReadName(t, ref i);
    }

    static List<List<Tok>> Elements(List<Tok> t, ref int i)
    {
        // from '(' at t[i] to its ')': the parts between commas
        var parts = new List<List<Tok>> { new List<Tok>() };
        int depth = 0;
        for (; i < t.Count; i++)
        {
            if (t[i].IsSym("(") && depth++ == 0) continue;
            if (t[i].IsSym(")") && --depth == 0) { i++; break; }
            if (depth == 1 && t[i].IsSym(",")) parts.Add(new List<Tok>());
            else parts[^1].Add(t[i]);
        }
        return parts;
    }

    static string ColumnList(List<Tok> t, int from)
    {
        int i = t.FindIndex(from, x => x.IsSym("("));
        return string.Join(", ", Elements(t, ref i).Select(e => "\"" + e[0].Text + "\""));
    }

    static string CreateTable(List<Tok> t)
    {
        int i = 2;
        string table = ReadName(t, ref i);
        var columns = new List<string>();
        var keys = new List<(string kind, List<Tok> element)>();
        string identity = null;
        foreach (var element in Elements(t, ref i))
        {
            var e = element;
            if (e[0].Is("CONSTRAINT")) e = e.Skip(2).ToList();
            if (e[0].Is("PRIMARY", "UNIQUE")) { keys.Add((e[0].Is("PRIMARY") ? "PRIMARY KEY" : "UNIQUE", e)); continue; }
            // FOREIGN KEY and CHECK constraints are dropped and never enforced, both here and as
            // column clauses below, unlike in SQL Server.
            if (e[0].Is("FOREIGN", "CHECK")) continue;
            string name = e[0].Text, type = e[1].Text.ToLowerInvariant(), size = null;
            if (e[1].Is("AS")) { columns.Add("\"" + name + "\" AS (" + TSql.Translate(e.Skip(2).ToList(), _ => null) + ")"); continue; } // computed
            int j = 2;
            if (j < e.Count && e[j].IsSym("("))
            {
                size = string.Join("_", Elements(e, ref j).Select(x => TSql.Emit(x).ToLowerInvariant()));
            }
            if (type is "decimal" or "numeric") type = "decimal_" + (size ?? "18") + (size != null && size.Contains('_') ? "" : "_0");
            else if (type is "money" or "smallmoney") type = "decimal_19_4";
            else if (size == "max") type += "_max";
            else if (size != null) type += "(" + size.Replace('_', ',') + ")";
            bool notNull = false, key = false;
            // Every text-like column gets the case-insensitive CI collation, and a declared
            // COLLATE is skipped below, whereas SQL Server uses the collation a column declares.
            string collate = Regex.IsMatch(type, "char|text|xml|sysname|uniqueidentifier") ? " COLLATE CI" : Regex.IsMatch(type, "date") ? " COLLATE DT" : "";
            string def = null;
            for (; j < e.Count; j++)
            {
                if (e[j].Is("IDENTITY"))
                {
                    identity = name;
                    // The seed and increment of IDENTITY(seed, increment) are skipped, and
                    // AUTOINCREMENT numbers from 1 in steps of 1, unlike SQL Server, which honours
                    // both.
                    if (j + 1 < e.Count && e[j + 1].IsSym("(")) { j++; Elements(e, ref j); j--; }
                }
                else if (e[j].Is("NOT")) { notNull = true; j++; }
                else if (e[j].Is("PRIMARY")) key = true;
                else if (e[j].Is("CONSTRAINT", "COLLATE")) j++;
                else if (e[j].Is("CHECK")) { j++; Elements(e, ref j); j--; }
                else if (e[j].Is("DEFAULT"))
                {
                    var expr = new List<Tok>();
                    for (int depth = 0; j + 1 < e.Count; j++)
                    {
                        var x = e[j + 1];
                        if (depth == 0 && x.Is("NOT", "NULL", "CONSTRAINT", "PRIMARY", "UNIQUE", "IDENTITY", "COLLATE", "CHECK", "REFERENCES")) break;
                        if (x.IsSym("(")) depth++;
                        if (x.IsSym(")")) depth--;
                        expr.Add(x);
                    }
                    def = " DEFAULT (" + TSql.Translate(expr, _ => null) + ")";
                }
                else if (e[j].Is("REFERENCES")) break;
            }
            if (identity == name) { type = "integer PRIMARY KEY AUTOINCREMENT"; key = false; }
            columns.Add("\"" + name + "\" " + type + (notNull ? " NOT NULL" : "") + (key ? " PRIMARY KEY" : "") + def + collate);
        }
        foreach (var (kind, e) in keys)
        {
            string cols = ColumnList(e, 0);
            if (identity != null && cols == "\"" + identity + "\"") continue;
            // When there is an identity column, a primary key on other columns becomes only a
            // UNIQUE constraint, not the table's primary key as it would be in SQL Server.
            columns.Add((identity != null ? "UNIQUE" : kind) + " (" + cols + ")");
        }
        return "CREATE TABLE \"" + table + "\" (" + string.Join(", ", columns) + ")";
    }

    string CreateView(List<Tok> t)
    {
        int i = 2;
        string name = ReadName(t, ref i);
        string columns = t[i].IsSym("(") ? " (" + ColumnList(t, i) + ")" : "";
        int a = t.FindIndex(i, x => x.Is("AS"));
        return "CREATE VIEW \"" + name + "\"" + columns + " AS " + TSql.Translate(t.GetRange(a + 1, t.Count - a - 1), InlineFunction);
    }

    static string CreateIndex(List<Tok> t, int i)
    {
        // CREATE [UNIQUE] [CLUSTERED] INDEX name ON table (columns)
        int j = i + 1;
        string name = ReadName(t, ref j);
        j++;
        string table = ReadName(t, ref j);
        return "CREATE " + (t[1].Is("UNIQUE") ? "UNIQUE " : "") + "INDEX \"" + name + "\" ON \"" + table + "\" (" + ColumnList(t, j) + ")";
    }

    void AlterTable(List<Tok> t)
    {
        // ALTER TABLE t ADD column type ... | ALTER TABLE t ADD [CONSTRAINT c] DEFAULT (x) FOR column
        int i = 2;
        string table = ReadName(t, ref i);
        if (!t[i].Is("ADD")) throw new SqlError("The stand-in for SQL Server takes only ALTER TABLE ... ADD.");
        var rest = t.GetRange(i + 1, t.Count - i - 1);
        if (rest[0].Is("CONSTRAINT")) rest = rest.Skip(2).ToList();
        if (rest[0].Is("DEFAULT"))
        {
            int f = rest.FindLastIndex(x => x.Is("FOR"));
            string column = rest[f + 1].Text, def = TSql.Translate(rest.GetRange(1, f - 1), _ => null);
            using var c = db.CreateCommand();
            c.CommandText = "SELECT sql FROM sqlite_master WHERE type='table' AND name=@t COLLATE NOCASE";
            c.Parameters.AddWithValue("@t", table);
            string sql = c.ExecuteScalar() as string ?? throw new SqlError("Cannot find the object \"" + table + "\".", 4902);
            sql = Regex.Replace(sql, "(\"" + Regex.Escape(column) + "\" [^,]*?)( COLLATE \\w+)?(?=, |\\)$)", m => m.Groups[1].Value + " DEFAULT (" + def + ")" + m.Groups[2].Value, RegexOptions.IgnoreCase);
            long version = (long)new SqliteCommand("PRAGMA schema_version", db).ExecuteScalar();
            Exec("PRAGMA writable_schema=ON");
            using (var u = db.CreateCommand())
            {
                u.CommandText = "UPDATE sqlite_master SET sql=@s WHERE type='table' AND name=@t COLLATE NOCASE";
                u.Parameters.AddWithValue("@s", sql);
                u.Parameters.AddWithValue("@t", table);
                u.ExecuteNonQuery();
            }
            Exec("PRAGMA schema_version=" + (version + 1));
            Exec("PRAGMA writable_schema=OFF");
            return;
        }
        foreach (var column in SplitTop(rest))
        {
            string create = CreateTable(TSql.Tokenize("CREATE TABLE x (" + TSql.Emit(column) + ")"));
            Exec("ALTER TABLE \"" + table + "\" ADD COLUMN " + create.Substring(create.IndexOf('(') + 1).TrimEnd(')'));
        }
    }

    static List<List<Tok>> SplitTop(List<Tok> t)
    {
        var parts = new List<List<Tok>> { new List<Tok>() };
        int depth = 0;
        foreach (var x in t)
        {
            if (x.IsSym("(")) depth++;
            if (x.IsSym(")")) depth--;
            if (depth == 0 && x.IsSym(",")) parts.Add(new List<Tok>());
            else parts[^1].Add(x);
        }
        return parts;
    }

    public void Begin(List<Result> output)
    {
        if (TranCount++ > 0) return;
        // BEGIN IMMEDIATE takes SQLite's database-wide write lock at once, so another session's
        // writes wait or fail until this transaction ends, whereas SQL Server locks only what the
        // statements touch.
        Exec("BEGIN IMMEDIATE");
        TranId++;
        output.Add(new Result { Tran = 8 });
    }

    public void Commit(List<Result> output)
    {
        if (TranCount == 0) throw new SqlError("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
        if (--TranCount > 0) return;
        Exec("COMMIT");
        output.Add(new Result { Tran = 9 });
    }

    public void Rollback(List<Result> output)
    {
        if (TranCount == 0) throw new SqlError("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3903);
        TranCount = 0;
        try { Exec("ROLLBACK"); } catch (SqliteException) { } // SQLite may have ended it already
        output.Add(new Result { Tran = 10 });
    }

    /// <summary>A stored procedure called by name. The stand-in runs no T-SQL procedure: it computes the two paging procedures itself.</summary>
    public void Procedure(string proc, List<Param> ps, List<Result> output)
    {
        string name = LastName(TSql.Tokenize(proc));
        using (var c = db.CreateCommand())
        {
            c.CommandText = "SELECT kind FROM standin_objects WHERE name=@n";
            c.Parameters.AddWithValue("@n", name);
            if (c.ExecuteScalar() as string != "PROCEDURE") throw new SqlError("Could not find stored procedure '" + proc + "'.", 2812);
        }
        Param P(string n) => ps.FirstOrDefault(p => p.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) ?? new Param { Name = n, Value = DBNull.Value };
        string S(string n) => P(n).Value as string ?? "";
        int I(string n) => Convert.ToInt32(P(n).Value is DBNull ? 0 : P(n).Value);
        if (name.Equals("UP_GetRecordByPage", StringComparison.OrdinalIgnoreCase))
        {
            // as the schema's procedure: the count, then page @PageIndex (from 1) of @tblName WHERE @strWhere ORDER BY @fldName with its RowNumber
            string where = S("@strWhere") == "" ? "" : " WHERE " + S("@strWhere"), order = S("@fldName") == "" ? "(SELECT NULL)" : S("@fldName");
            int size = I("@PageSize"), index = I("@PageIndex");
            var count = new List<Result>();
            Batch("SELECT COUNT(*) FROM " + S("@tblName") + where, null, count);
            long total = (long)count[0].Rows[0][0];
            if (size == 0) throw new SqlError("Divide by zero error encountered.", 8134);
            Batch("SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY " + order + ") AS RowNumber FROM " + S("@tblName") + where
                + ") T WHERE RowNumber BETWEEN " + ((index - 1) * size + 1) + " AND " + (index * size) + " ORDER BY RowNumber", null, output);
            P("@DataCount").Value = (int)total;
            P("@TotalPages").Value = (int)Math.Ceiling(total * 1.0 / size);
        }
        else if (name.Equals("UP_Global_GetPageWithCount", StringComparison.OrdinalIgnoreCase))
        {
            // @sql is a whole SELECT: first its columns with no rows, then the rows of page @pageindex; @pagecount is the number of rows
            var all = new List<Result>();
            Batch(S("@sql"), null, all);
            var rows = all.First(r => r.Names != null);
            int size = I("@pagesize"), index = I("@pageindex");
            output.Add(new Result { Names = rows.Names, Types = rows.Types, Rows = new List<object[]>(), Count = 0, Cmd = 0xC1 });
            var page = rows.Rows.Skip(Math.Max(0, (index - 1) * size)).Take(size).ToList();
            output.Add(new Result { Names = rows.Names, Types = rows.Types, Rows = page, Count = page.Count, Cmd = 0xC1 });
            P("@pagecount").Value = rows.Rows.Count;
        }
        else throw new SqlError("The stand-in for SQL Server does not run the T-SQL of procedure '" + name + "'.");
    }
}
