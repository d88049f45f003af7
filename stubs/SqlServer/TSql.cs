// Stand-in for SQL Server: runs T-SQL on a SQLite file. ScriptDom splits and reads the
// T-SQL; each statement is rewritten token by token into SQLite's dialect.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

// One statement's outcome: a result set (Kinds set) and/or a row count (Cmd: 0xC3 insert, 0xC4 delete, 0xC5 update).
class Res
{
    public string[] Names;
    public char[] Kinds; // i int, l bigint, f float, d decimal, b bit, t datetime, s nvarchar, x varbinary
    public int[] Scales;
    public List<object[]> Rows = new();
    public int Cmd;
    public long Count;
}

class Db
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    readonly SqliteConnection con;
    Dictionary<string, bool> strCols;
    Dictionary<string, int> decCols;

    public Db(string file)
    {
        con = new SqliteConnection("Data Source=" + file);
        con.Open();
        Exec("CREATE TABLE IF NOT EXISTS _fn(name TEXT PRIMARY KEY, args TEXT, body TEXT)");
        con.CreateFunction("getdate", () => Text(DateTime.Now));
        // Text counts only when it parses as a float, thousands separators allowed; SQL Server's
        // ISNUMERIC also gives 1 for some other text, such as a lone currency symbol.
        con.CreateFunction("isnumeric", (object x) => x is long or double ? 1 :
            x is string s && double.TryParse(s.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, Inv, out _) ? 1 : 0);
        con.CreateFunction("right", (object x, long n) => Str(x) is string s ? s[Math.Max(0, s.Length - (int)n)..] : null);
        // Gives a float for any numeric input and null for text; SQL Server's CEILING keeps the
        // argument's numeric type and converts numeric text.
        con.CreateFunction("ceiling", (object x) => x is long or double ? Math.Ceiling(Convert.ToDouble(x)) : (double?)null);
        using var r = new SqliteCommand("SELECT name, args, body FROM _fn", con).ExecuteReader();
        while (r.Read()) Define(r.GetString(0), r.GetString(1), r.GetString(2));
    }

    public void Close() => con.Close();

    static string Str(object x) => x is null or DBNull ? null : Convert.ToString(x, Inv);

    public static string Text(DateTime t) => t.ToString(t.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", Inv);

    public void Exec(string sql) => new SqliteCommand(sql, con).ExecuteNonQuery();

    // A scalar function: its body is one query whose parameters are the function's arguments.
    void Define(string name, string args, string body)
    {
        var names = args.Split(',', StringSplitOptions.RemoveEmptyEntries);
        con.CreateFunction(name, (object[] a) =>
        {
            using var cmd = new SqliteCommand(body, con);
            for (int i = 0; i < names.Length; i++) cmd.Parameters.AddWithValue(names[i], i < a.Length ? a[i] ?? DBNull.Value : DBNull.Value);
            var v = cmd.ExecuteScalar();
            return v is DBNull ? null : v;
        });
    }

    // Is this column name a text column in some table?
    public bool IsStrCol(string name)
    {
        Columns();
        return strCols.GetValueOrDefault(name);
    }

    // The scale of this column name where it is a decimal column in some table.
    public int? DecScale(string name)
    {
        Columns();
        return decCols.TryGetValue(name, out var s) ? s : null;
    }

    void Columns()
    {
        if (strCols == null)
        {
            strCols = new(StringComparer.OrdinalIgnoreCase);
            decCols = new(StringComparer.OrdinalIgnoreCase);
            var tabs = new List<string>();
            using (var r = new SqliteCommand("SELECT name FROM sqlite_master WHERE type IN ('table','view')", con).ExecuteReader())
                while (r.Read()) tabs.Add(r.GetString(0));
            foreach (var t in tabs)
            {
                using var r = new SqliteCommand($"PRAGMA table_info(\"{t}\")", con).ExecuteReader();
                while (r.Read())
                {
                    var ty = r.GetString(2).ToLowerInvariant();
                    strCols[r.GetString(1)] = strCols.GetValueOrDefault(r.GetString(1)) || ty.Contains("char") || ty.Contains("text");
                    if (ty.EndsWith("_real")) decCols[r.GetString(1)] = ty == "money_real" ? 4 : int.Parse(ty.Split('_')[1]);
                }
            }
        }
    }

    public void Run(string sql, Dictionary<string, object> prm, List<Res> res)
    {
        var script = new TSql160Parser(true).Parse(new StringReader(sql), out var errs);
        if (errs.Count > 0) throw new Exception($"Incorrect syntax (line {errs[0].Line}): {errs[0].Message}");
        var tr = new Tr(script, this, prm);
        foreach (var b in ((TSqlScript)script).Batches)
            foreach (var st in b.Statements)
                Statement(st, tr, prm, res);
    }

    void Statement(TSqlStatement st, Tr tr, Dictionary<string, object> prm, List<Res> res)
    {
        string sql;
        switch (st)
        {
            // Skipped here; SQL Server applies the SET option, switches database on USE and sends
            // PRINT's message.
            case PredicateSetStatement or SetOnOffStatement or UseStatement or PrintStatement: return;
            case CreateTableStatement ct: sql = tr.Table(ct); strCols = null; break;
            case CreateViewStatement: sql = tr.E(st); strCols = null; break;
            case CreateFunctionStatement cf:
                var ret = Returns(cf.StatementList) ?? throw new NotSupportedException("function body must RETURN one expression");
                string name = cf.Name.BaseIdentifier.Value, args = string.Join(",", cf.Parameters.Select(p => p.VariableName.Value)), body = $"SELECT CAST(({tr.E(ret)}) AS {Tr.Type(((ScalarFunctionReturnType)cf.ReturnType).DataType)})";
                // A function of the same name is replaced; SQL Server's CREATE FUNCTION fails when
                // the name already exists.
                using (var c = new SqliteCommand("INSERT OR REPLACE INTO _fn VALUES(@n,@a,@b)", con))
                {
                    c.Parameters.AddWithValue("@n", name);
                    c.Parameters.AddWithValue("@a", args);
                    c.Parameters.AddWithValue("@b", body);
                    c.ExecuteNonQuery();
                }
                Define(name, args, body);
                return;
            default: sql = tr.E(st); break;
        }
        using var cmd = new SqliteCommand(sql, con);
        if (prm != null)
            foreach (var p in prm)
                if (sql.Contains(p.Key, StringComparison.OrdinalIgnoreCase)) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
        try
        {
            if (st is SelectStatement sel)
            {
                using var r = cmd.ExecuteReader();
                res.Add(Read(r, tr.Scales(sel)));
            }
            else
            {
                int n = cmd.ExecuteNonQuery();
                res.Add(new Res { Count = n, Cmd = st is InsertStatement ? 0xC3 : st is DeleteStatement ? 0xC4 : st is UpdateStatement ? 0xC5 : 0 });
            }
        }
        catch (SqliteException e) when (e.SqliteExtendedErrorCode == 275) // the CHECK of a numeric column (Tr.Table)
        {
            // Every failed CHECK gets this text, whatever the column's type; SQL Server names the
            // actual target type, int for an int column for example.
            throw new Exception("Error converting data type nvarchar to numeric.");
        }
    }

    /// <summary>
    /// Only the first RETURN's expression is kept and other statements in the body are dropped; SQL
    /// Server runs the whole body.
    /// </summary>
    static ScalarExpression Returns(StatementList l)
    {
        foreach (var s in l.Statements)
            if (s is ReturnStatement r) return r.Expression;
            else if (s is BeginEndBlockStatement b && Returns(b.StatementList) is { } e) return e;
        return null;
    }

    // Reads all rows, then gives each column one TDS type: decimal where scales gives the column
    // one, else from the declared column type (schema.sql's), else from the values.
    static Res Read(SqliteDataReader r, int?[] scales)
    {
        int n = r.FieldCount;
        var x = new Res { Names = new string[n], Kinds = new char[n], Scales = new int[n], Cmd = 0xC1 };
        var decl = new string[n];
        while (r.Read())
        {
            var v = new object[n];
            r.GetValues(v);
            if (x.Rows.Count == 0)
                for (int i = 0; i < n; i++) decl[i] = r.GetDataTypeName(i).ToLowerInvariant();
            x.Rows.Add(v);
        }
        x.Count = x.Rows.Count;
        for (int i = 0; i < n; i++)
        {
            x.Names[i] = r.GetName(i);
            if (decl[i] == null)
                try { decl[i] = r.GetDataTypeName(i).ToLowerInvariant(); } catch { decl[i] = ""; }
            var d = decl[i];
            var parts = d.Split('_');
            char k = scales?[i] != null ? 'd' : d switch
            {
                "bit" => 'b',
                "datetime" or "date" or "datetime2" or "smalldatetime" => 't',
                "float" or "real" => 'f',
                _ when parts[0] is "decimal" or "numeric" or "money" => 'd',
                "image" or "varbinary" or "binary" => 'x',
                "nvarchar" or "varchar" or "nchar" or "char" or "ntext" => 's',
                "int" or "smallint" or "tinyint" => 'i',
                "bigint" => 'l',
                _ => '?'
            };
            if (k == 'd') x.Scales[i] = scales?[i] ?? (parts[0] == "money" ? 4 : int.Parse(parts[1]));
            if (k == '?')
            {
                var vals = x.Rows.Select(row => row[i]).Where(v => v is not DBNull).ToList();
                k = vals.Any(v => v is string) ? 's' : vals.Any(v => v is byte[]) ? 'x' : vals.Any(v => v is double) ? 'f'
                    : vals.Count > 0 && vals.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? 'i' : vals.Count > 0 ? 'l' : 's';
            }
            x.Kinds[i] = k;
            foreach (var row in x.Rows) row[i] = Conv(k, x.Scales[i], row[i]);
        }
        return x;
    }

    static object Conv(char k, int scale, object v)
    {
        if (v is DBNull) return null;
        try
        {
            return k switch
            {
                'i' => Convert.ToInt32(v, Inv),
                'l' => Convert.ToInt64(v, Inv),
                'f' => Convert.ToDouble(v, Inv),
                'd' => Math.Round(Convert.ToDecimal(v, Inv), scale, MidpointRounding.AwayFromZero),
                'b' => Convert.ToDouble(v, Inv) != 0,
                't' => DateTime.Parse(Convert.ToString(v, Inv), Inv),
                's' => v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, Inv),
                _ => v as byte[]
            };
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException) { return null; }
    }
}

// Rewrites T-SQL tokens into SQLite's dialect. Fragments found in the AST (TOP, CONVERT,
// string '+') get their own rewrite; all other tokens are mapped one by one.
class Tr
{
    readonly IList<TSqlParserToken> t;
    readonly Dictionary<int, List<TSqlFragment>> at = new();
    readonly HashSet<TSqlFragment> active = new();
    readonly Db db;
    readonly Dictionary<string, object> prm;

    public Tr(TSqlFragment root, Db db, Dictionary<string, object> prm)
    {
        t = root.ScriptTokenStream;
        this.db = db;
        this.prm = prm;
        root.Accept(new V(this));
    }

    class V(Tr tr) : TSqlFragmentVisitor
    {
        public override void Visit(TSqlFragment f)
        {
            if (f is ConvertCall || f is QuerySpecification { TopRowFilter: not null }
                || f is BinaryExpression { BinaryExpressionType: BinaryExpressionType.Add } b && tr.IsStr(b))
            {
                if (!tr.at.TryGetValue(f.FirstTokenIndex, out var l)) tr.at[f.FirstTokenIndex] = l = new();
                l.Add(f);
            }
        }
    }

    bool IsStr(ScalarExpression e) => e switch
    {
        StringLiteral => true,
        VariableReference v => prm != null && prm.TryGetValue(v.Name, out var o) && o is string,
        ColumnReferenceExpression c => c.MultiPartIdentifier != null && db.IsStrCol(c.MultiPartIdentifier.Identifiers[^1].Value),
        ParenthesisExpression p => IsStr(p.Expression),
        BinaryExpression { BinaryExpressionType: BinaryExpressionType.Add } b => IsStr(b.FirstExpression) || IsStr(b.SecondExpression),
        FunctionCall f => f.FunctionName.Value.ToLowerInvariant() switch
        {
            "rtrim" or "ltrim" or "right" => true,
            "isnull" or "coalesce" => f.Parameters.Count > 0 && IsStr(f.Parameters[0]),
            _ => false
        },
        ConvertCall c => c.DataType.Name.BaseIdentifier.Value.Contains("char", StringComparison.OrdinalIgnoreCase),
        _ => false
    };

    // The scale of each select column that is arithmetic on decimals: SQL Server gives decimal
    // (scale as below), SQLite a float.
    public int?[] Scales(SelectStatement sel) =>
        sel.QueryExpression is QuerySpecification q && q.SelectElements.All(e => e is SelectScalarExpression)
            ? q.SelectElements.Select(e => ((SelectScalarExpression)e).Expression is BinaryExpression b ? Scale(b) : null).ToArray() : null;

    /// <summary>
    /// Division and other operators give no scale, so such a column is read back as float, while
    /// SQL Server returns a decimal for decimal division too.
    /// </summary>
    int? Scale(ScalarExpression e) => e switch
    {
        ColumnReferenceExpression c => c.MultiPartIdentifier != null ? db.DecScale(c.MultiPartIdentifier.Identifiers[^1].Value) : null,
        NumericLiteral n => n.Value.Length - n.Value.IndexOf('.') - 1,
        ParenthesisExpression p => Scale(p.Expression),
        BinaryExpression b when (Scale(b.FirstExpression), Scale(b.SecondExpression)) is var (x, y) && (x ?? y) != null => b.BinaryExpressionType switch
        {
            BinaryExpressionType.Add or BinaryExpressionType.Subtract => Math.Max(x ?? 0, y ?? 0),
            BinaryExpressionType.Multiply => (x ?? 0) + (y ?? 0),
            _ => null
        },
        _ => null
    };

    public string E(TSqlFragment f) => Emit(f.FirstTokenIndex, f.LastTokenIndex);

    string Emit(int from, int to)
    {
        var sb = new StringBuilder();
        for (int i = from; i <= to; i++)
        {
            if (at.TryGetValue(i, out var l) && l.FirstOrDefault(f => f.LastTokenIndex <= to && !active.Contains(f)) is { } frag)
            {
                active.Add(frag);
                sb.Append(Rewrite(frag));
                active.Remove(frag);
                i = frag.LastTokenIndex;
                continue;
            }
            var tok = t[i];
            string s = tok.Text, low = s.ToLowerInvariant();
            if ((low == "dbo" || low == "[dbo]") && Next(i) is int j && t[j].TokenType == TSqlTokenType.Dot) { i = j; continue; }
            switch (tok.TokenType)
            {
                case TSqlTokenType.QuotedIdentifier:
                    s = s[0] == '[' ? s[1..^1].Replace("]]", "]") : s[1..^1].Replace("\"\"", "\"");
                    s = "\"" + s.Replace("\"", "\"\"") + "\"";
                    break;
                case TSqlTokenType.UnicodeStringLiteral: s = s[1..]; break;
                case TSqlTokenType.Variable:
                    if (low == "@@identity") s = "last_insert_rowid()";
                    else if (prm != null && prm.Keys.FirstOrDefault(k => k.Equals(s, StringComparison.OrdinalIgnoreCase)) is { } k) s = k;
                    break;
                case TSqlTokenType.Identifier:
                    if (low == "isnull") s = "ifnull";
                    else if (low == "scope_identity") s = "last_insert_rowid";
                    break;
            }
            sb.Append(s);
        }
        return sb.ToString();
    }

    int? Next(int i)
    {
        while (++i < t.Count && t[i].TokenType is TSqlTokenType.WhiteSpace) { }
        return i < t.Count ? i : null;
    }

    string Rewrite(TSqlFragment f)
    {
        switch (f)
        {
            case BinaryExpression b: return E(b.FirstExpression) + " || " + E(b.SecondExpression);
            case QuerySpecification q:
                var top = q.TopRowFilter;
                // PERCENT and WITH TIES are dropped and the count becomes a plain LIMIT; SQL
                // Server would take that percentage of rows or add the tied rows.
                return Emit(q.FirstTokenIndex, top.FirstTokenIndex - 1) + Emit(top.LastTokenIndex + 1, q.LastTokenIndex) + " LIMIT " + E(top.Expression);
            default:
                var c = (ConvertCall)f;
                var ty = c.DataType.Name.BaseIdentifier.Value.ToLowerInvariant();
                if (c.Style is IntegerLiteral { Value: "120" or "23" } && ty.Contains("char"))
                    return $"substr({E(c.Parameter)},1,{((c.DataType as SqlDataTypeReference)?.Parameters.FirstOrDefault()?.Value ?? "19")})";
                // Any other style is ignored here, while SQL Server formats the value by that
                // style.
                return $"cast({E(c.Parameter)} as {Type(c.DataType)})";
        }
    }

    // SQL Server type -> declared SQLite type. decimal(p,s) becomes decimal_s_real: REAL affinity
    // (so division is not integer division) and the scale is kept for the result's TDS type.
    public static string Type(DataTypeReference d)
    {
        var n = d.Name.BaseIdentifier.Value.ToLowerInvariant();
        var ps = (d as SqlDataTypeReference)?.Parameters;
        // Lengths and precision are dropped and SQLite enforces none, so text longer than
        // varchar(n) is cast and stored whole, where SQL Server truncates on cast and rejects on
        // insert.
        return n is "decimal" or "numeric" ? $"{n}_{(ps?.Count > 1 ? ps[1].Value : "0")}_real" : n == "money" ? "money_real" : n;
    }

    static string Q(Identifier i) => "\"" + i.Value.Replace("\"", "\"\"") + "\"";

    static readonly string[] Numeric = { "int", "bigint", "smallint", "tinyint", "bit", "decimal", "numeric", "float", "real", "money" };

    public string Table(CreateTableStatement ct)
    {
        var cols = ct.Definition.ColumnDefinitions;
        bool ident = cols.Any(c => c.IdentityOptions != null);
        var parts = new List<string>();
        foreach (var c in cols)
        {
            // IDENTITY's seed and increment are ignored, SQLite numbering from 1 by 1, and the
            // column also becomes the primary key, which SQL Server does not imply.
            var s = Q(c.ColumnIdentifier) + " " + (c.IdentityOptions != null ? "INTEGER PRIMARY KEY AUTOINCREMENT" : Type(c.DataType));
            if (c.IdentityOptions == null && Numeric.Contains(c.DataType.Name.BaseIdentifier.Value.ToLowerInvariant()))
                s += $" CHECK(typeof({Q(c.ColumnIdentifier)}) <> 'text')"; // text that is no number stays text in SQLite
            foreach (var k in c.Constraints)
                if (k is NullableConstraintDefinition { Nullable: false }) s += " NOT NULL";
                else if (k is UniqueConstraintDefinition u && !ident) s += u.IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE";
            if (c.DefaultConstraint != null) s += " DEFAULT (" + E(c.DefaultConstraint.Expression) + ")";
            parts.Add(s);
        }
        foreach (var k in ct.Definition.TableConstraints)
            if (k is UniqueConstraintDefinition u && !(ident && u.IsPrimaryKey))
                parts.Add((u.IsPrimaryKey ? "PRIMARY KEY(" : "UNIQUE(") + string.Join(",", u.Columns.Select(x => Q(x.Column.MultiPartIdentifier.Identifiers[^1]))) + ")");
        return $"CREATE TABLE {Q(ct.SchemaObjectName.BaseIdentifier)} ({string.Join(", ", parts)})";
    }
}
