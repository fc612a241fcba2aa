// Stand-in for SQL Server: runs T-SQL batches (parsed with ScriptDom) through SQLite after a small
// token rewrite; implements itself only the catalog functions, the extended property procedures and ALTER INDEX.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>One database: an in-memory SQLite database made from catalog.sql and the seed.</summary>
    class Db
    {
        public string Name;
        public int Id;
        public SqliteConnection C;
        /// <summary>Catalog column names that are text wherever they occur (string '+' is then concatenation).</summary>
        public HashSet<string> TextCols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public Db(string name, int id, string catalog, List<string> names, string seed)
        {
            Name = name; Id = id;
            // The database lives only in this connection's memory, so nothing written survives the
            // process, unlike SQL Server, which keeps data on disk.
            C = new SqliteConnection("Data Source=:memory:");
            C.Open();
            new SqliteCommand(catalog, C).ExecuteNonQuery();
            for (int i = 0; i < names.Count; i++) Scalar("INSERT INTO sys.databases (name, database_id) VALUES (@p0, @p1)", names[i], i + 1);
            var kinds = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            using (var r = new SqliteCommand("SELECT p.name, p.type FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table'", C).ExecuteReader())
                while (r.Read())
                {
                    bool text = Regex.IsMatch(r.GetString(1), "char|text", RegexOptions.IgnoreCase);
                    kinds[r.GetString(0)] = kinds.TryGetValue(r.GetString(0), out bool k) ? k && text : text;
                }
            TextCols.UnionWith(kinds.Where(k => k.Value).Select(k => k.Key));
            Functions();
            if (seed != null) new Session(this).Seed(name, seed);
            Scalar("UPDATE sys.dm_db_index_physical_stats SET database_id = @p0", id);
        }

        /// <summary>Runs the stand-in's own SQL (sys.x names as in T-SQL, values as @p0, @p1 ...); first value or null.</summary>
        public object Scalar(string sql, params object[] args)
        {
            var cmd = new SqliteCommand(Regex.Replace(sql, @"\b(sys|INFORMATION_SCHEMA)\.(\w+)", "\"$1.$2\""), C);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            object v = cmd.ExecuteScalar();
            return v is DBNull ? null : v;
        }

        /// <summary>OBJECT_ID: a one, two or three part name ([brackets] allowed), dbo when no schema.</summary>
        public object ObjectId(string name)
        {
            var parts = name.Split('.').Select(p => p.Trim('[', ']', '"')).ToArray();
            // The database part of a three-part name is ignored and the lookup stays in this
            // database, and a missing schema means dbo; SQL Server looks in the named database and
            // tries the caller's default schema first.
            string schema = parts.Length > 1 ? parts[parts.Length - 2] : "dbo";
            return Scalar("SELECT o.object_id FROM sys.objects o JOIN sys.schemas s ON s.schema_id = o.schema_id WHERE s.name = @p0 AND o.name = @p1",
                schema == "" ? "dbo" : schema, parts[parts.Length - 1]);
        }

        /// <summary>The T-SQL functions the project's SQL calls that SQLite lacks.</summary>
        void Functions()
        {
            void F(string n, Func<object[], object> f) => C.CreateFunction<object>(n, (object[] a) => f(a), false);
            F("DB_ID", a => a.Length == 0 ? Id : Program.Dbs.TryGetValue(a[0]?.ToString() ?? "", out var d) ? d.Id : null);
            // OBJECT_ID's object type argument and the database id argument of OBJECT_NAME and
            // OBJECT_SCHEMA_NAME are ignored here, while SQL Server honours them.
            F("OBJECT_ID", a => a[0] == null ? null : ObjectId(a[0].ToString()));
            F("OBJECT_NAME", a => Scalar("SELECT name FROM sys.objects WHERE object_id = @p0", a[0]));
            F("OBJECT_SCHEMA_NAME", a => Scalar("SELECT s.name FROM sys.objects o JOIN sys.schemas s ON s.schema_id = o.schema_id WHERE o.object_id = @p0", a[0]));
            // With no argument this always gives dbo, whereas SQL Server gives the caller's
            // default schema.
            F("SCHEMA_NAME", a => a.Length == 0 ? "dbo" : Scalar("SELECT name FROM sys.schemas WHERE schema_id = @p0", a[0]));
            F("STR", a =>
            {   // right-aligned in length characters, decimals dropped until it fits, else '*'s
                if (a[0] == null) return null;
                double v = Convert.ToDouble(a[0], CultureInfo.InvariantCulture);
                int len = a.Length > 1 ? Convert.ToInt32(a[1]) : 10;
                for (int d = a.Length > 2 ? Convert.ToInt32(a[2]) : 0; d >= 0; d--)
                {
                    string s = Math.Round(v, d, MidpointRounding.AwayFromZero).ToString("F" + d, CultureInfo.InvariantCulture);
                    if (s.Length <= len) return s.PadLeft(len);
                }
                return new string('*', len);
            });
        }
    }

    /// <summary>A connection's session: runs batches, writing result tokens.</summary>
    class Session
    {
        Db db;
        Tds w;
        bool rpc;
        Dictionary<string, object> vars;
        IList<TSqlParserToken> T;
        Dictionary<int, (int end, Func<string> text)> rep;
        Dictionary<int, string> suffix;

        public Session(Db db) { this.db = db; }

        public void Run(Tds w, string text, Dictionary<string, object> prms)
        {
            this.w = w;
            rpc = prms != null;
            vars = prms ?? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            int status = 0;
            lock (db.C)
                try { foreach (var s in Parse(text)) Exec(s); }
                catch (Exception e) { w.Error(Map(e)); status = 2; }
            if (rpc) { w.Byte(0x79); w.Write(0); }
            w.Done(rpc ? 0xFE : 0xFD, status, 0, 0);
        }

        /// <summary>Runs a seed statement by statement, reporting failures.</summary>
        public void Seed(string file, string text)
        {
            w = new Tds();
            vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            try
            {
                foreach (var s in Parse(text))
                    try { Exec(s); }
                    catch (Exception e) { Console.Error.WriteLine(file + ".sql line " + s.StartLine + ": " + Map(e).Message); }
            }
            catch (SqlError e) { Console.Error.WriteLine(file + ".sql: " + e.Message); }
        }

        static SqlError Map(Exception e)
        {
            if (e is SqlError s) return s;
            // Any SQLite error not matched below reaches the client as number 50000 with SQLite's
            // own text, where SQL Server would send its own error number and message.
            var m = Regex.Match(e.Message, @"no such (column|table|function): ([^']+)'");
            if (m.Success)
            {
                string n = m.Groups[2].Value;
                return m.Groups[1].Value == "column" ? new SqlError(207, "Invalid column name '" + n.Split('.').Last() + "'.")
                    : m.Groups[1].Value == "table" ? new SqlError(208, "Invalid object name '" + n + "'.")
                    : new SqlError(195, "'" + n + "' is not a recognized built-in function name.", 15);
            }
            m = Regex.Match(e.Message, "following parameters: (@\\w+)");
            return m.Success ? new SqlError(137, "Must declare the scalar variable \"" + m.Groups[1].Value + "\".", 15) : new SqlError(50000, e.Message);
        }

        #region Parse and rewrite

        List<TSqlStatement> Parse(string text)
        {
            var parser = new TSql160Parser(true);
            var script = (TSqlScript)parser.Parse(new StringReader(text), out var errors);
            if (errors.Count > 0)
            {   // SQL Server names the token at the error (the last one at the end of the text)
                var toks = parser.GetTokenStream(new StringReader(text), out _).Where(t => t.TokenType != TSqlTokenType.WhiteSpace
                    && t.TokenType != TSqlTokenType.EndOfFile && !t.TokenType.ToString().Contains("Comment")).ToList();
                var tok = toks.FirstOrDefault(t => t.Offset >= errors[0].Offset) ?? toks.Last();
                bool keyword = char.IsLetter(tok.Text[0]) && tok.TokenType != TSqlTokenType.Identifier && !tok.TokenType.ToString().EndsWith("Literal");
                throw keyword ? new SqlError(156, "Incorrect syntax near the keyword '" + tok.Text + "'.", 15)
                    : new SqlError(102, "Incorrect syntax near '" + tok.Text + "'.", 15);
            }
            T = script.ScriptTokenStream;
            rep = new Dictionary<int, (int, Func<string>)>();
            suffix = new Dictionary<int, string>();
            script.Accept(new Rewriter(this));
            return script.Batches.SelectMany(b => b.Statements).ToList();
        }

        static bool IsCatalog(Identifier schema) =>
            schema != null && (schema.Value.Equals("sys", StringComparison.OrdinalIgnoreCase) || schema.Value.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase));

        /// <summary>Registers the rewrites that need the syntax tree; the token ones are in Tok.</summary>
        class Rewriter : TSqlFragmentVisitor
        {
            Session s;
            public Rewriter(Session s) { this.s = s; }
            void Rep(TSqlFragment f, Func<string> text) => s.rep.TryAdd(f.FirstTokenIndex, (f.LastTokenIndex, text));

            // sys.x -> "sys.x"; a catalog function's argument list is dropped (served from its table)
            public override void Visit(SchemaObjectFunctionTableReference n)
            {
                if (!IsCatalog(n.SchemaObject.SchemaIdentifier)) return;
                int close = n.Parameters.Count > 0 ? n.Parameters.Last().LastTokenIndex + 1 : n.SchemaObject.LastTokenIndex + 2;
                while (s.T[close].Text != ")") close++;
                s.rep.TryAdd(n.FirstTokenIndex, (close, () => "\"" + n.SchemaObject.SchemaIdentifier.Value + "." + n.SchemaObject.BaseIdentifier.Value + "\""));
            }
            public override void Visit(SchemaObjectName n)
            {
                if (IsCatalog(n.SchemaIdentifier) && n.DatabaseIdentifier == null) Rep(n, () => "\"" + n.SchemaIdentifier.Value + "." + n.BaseIdentifier.Value + "\"");
            }
            public override void Visit(ConvertCall n) => Rep(n, () => "CAST(" + s.Sql(n.Parameter) + " AS " + LiteType(n.DataType) + ")");
            public override void Visit(CastCall n) => Rep(n.DataType, () => LiteType(n.DataType));
            public override void Visit(FunctionCall n)
            {
                if (n.FunctionName.Value.Equals("ISNULL", StringComparison.OrdinalIgnoreCase)) Rep(n.FunctionName, () => "IFNULL");
            }
            public override void Visit(QuerySpecification n)
            {   // TOP n -> LIMIT n after the query (and its ORDER BY)
                if (n.TopRowFilter == null) return;
                Rep(n.TopRowFilter, () => "");
                s.suffix[n.LastTokenIndex] = " LIMIT " + s.Raw(n.TopRowFilter.Expression);
            }
            public override void Visit(BinaryExpression n)
            {   // '+' of strings -> '||'
                if (n.BinaryExpressionType != BinaryExpressionType.Add) return;
                for (int i = n.FirstExpression.LastTokenIndex + 1; i < n.SecondExpression.FirstTokenIndex; i++)
                    if (s.T[i].Text == "+") s.rep.TryAdd(i, (i, () => s.IsStr(n.FirstExpression) || s.IsStr(n.SecondExpression) ? "||" : "+"));
            }
        }

        static string LiteType(DataTypeReference dt) =>
            TypeOf(dt.Name.BaseIdentifier.Value)?.Type switch
            {
                "float" or "decimal" => "REAL",
                "nvarchar" or "datetime" or null => "TEXT",
                _ => "INTEGER"
            };

        bool IsStr(ScalarExpression e)
        {
            switch (e)
            {
                case StringLiteral _: return true;
                case VariableReference v: return vars.TryGetValue(v.Name, out var x) && x is string;
                case ParenthesisExpression p: return IsStr(p.Expression);
                case BinaryExpression b: return b.BinaryExpressionType == BinaryExpressionType.Add && (IsStr(b.FirstExpression) || IsStr(b.SecondExpression));
                case CastCall c: return TypeOf(Raw(c.DataType))?.Type == "nvarchar";
                case ConvertCall c: return TypeOf(Raw(c.DataType))?.Type == "nvarchar";
                case FunctionCall f:
                    string n = f.FunctionName.Value.ToUpperInvariant();
                    return n.Contains("NAME") || new[] { "STR", "UPPER", "LOWER", "LTRIM", "RTRIM", "REPLACE", "SUBSTRING" }.Contains(n)
                        || (n == "ISNULL" || n == "COALESCE") && IsStr(f.Parameters[0]);
                case ColumnReferenceExpression c: return c.MultiPartIdentifier != null && db.TextCols.Contains(c.MultiPartIdentifier.Identifiers.Last().Value);
                case SearchedCaseExpression c: return c.WhenClauses.Any(x => IsStr(x.ThenExpression));
            }
            return false;
        }

        string Raw(TSqlFragment f) => string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => T[i].Text));

        string Sql(TSqlFragment f) => Sql(f.FirstTokenIndex, f.LastTokenIndex);

        /// <summary>The SQLite text of a token range.</summary>
        string Sql(int a, int b)
        {
            var sb = new StringBuilder();
            for (int i = a; i <= b; i++)
            {
                if (rep.TryGetValue(i, out var r) && r.end <= b) { sb.Append(r.text()); i = r.end; }
                else sb.Append(Tok(T[i]));
                if (suffix.TryGetValue(i, out string x)) sb.Append(x);
            }
            return sb.ToString();
        }

        static string Tok(TSqlParserToken t) =>
            t.TokenType == TSqlTokenType.QuotedIdentifier && t.Text[0] == '[' ? "\"" + t.Text.Substring(1, t.Text.Length - 2).Replace("]]", "]").Replace("\"", "\"\"") + "\""
            : t.TokenType == TSqlTokenType.UnicodeStringLiteral ? t.Text.Substring(1)
            : t.Text;

        #endregion

        #region Statements

        void Exec(TSqlStatement s)
        {
            switch (s)
            {
                case SelectStatement sel: Select(sel); break;
                case IfStatement i:
                    if (Convert.ToInt64(Query("SELECT CASE WHEN " + Sql(i.Predicate) + " THEN 1 ELSE 0 END").ExecuteScalar()) == 1) Exec(i.ThenStatement);
                    else if (i.ElseStatement != null) Exec(i.ElseStatement);
                    break;
                case BeginEndBlockStatement b: foreach (var x in b.StatementList.Statements) Exec(x); break;
                case DeclareVariableStatement d: foreach (var x in d.Declarations) vars[x.VariableName.Value] = x.Value == null ? null : Eval(x.Value); break;
                case SetVariableStatement v: vars[v.Variable.Name] = Eval(v.Expression); break;
                // SET options, NOCOUNT included, have no effect here, so row counts are always
                // sent; SQL Server leaves them out under SET NOCOUNT ON.
                case SetOnOffStatement _: break;
                // Every EXECUTE is taken as an extended property call, so any other procedure
                // fails with error 2812, where SQL Server would run it.
                case ExecuteStatement e: ExtendedProperty(e); break;
                case AlterIndexStatement a: AlterIndex(a); break;
                default:
                    int n = Query(Sql(s)).ExecuteNonQuery();
                    int cmd = s is InsertStatement ? 0xC3 : s is UpdateStatement ? 0xC5 : s is DeleteStatement ? 0xC4 : 0;
                    Done(cmd, n, cmd != 0);
                    break;
            }
        }

        void Done(int cmd, long count, bool counted) => w.Done(rpc ? 0xFF : 0xFD, counted ? 0x11 : 0x01, cmd, count);

        /// <summary>A command over the session's SQL, with its variables and parameters bound.</summary>
        SqliteCommand Query(string sql)
        {
            var cmd = new SqliteCommand(sql, db.C);
            foreach (var v in vars)
                if (sql.Contains(v.Key, StringComparison.OrdinalIgnoreCase))
                    cmd.Parameters.AddWithValue(v.Key, v.Value switch
                    {
                        null => DBNull.Value,
                        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                        bool b => b ? 1 : 0,
                        decimal m => (double)m,
                        _ => v.Value
                    });
            return cmd;
        }

        object Eval(ScalarExpression e)
        {
            object v = Query("SELECT " + Sql(e)).ExecuteScalar();
            return v is DBNull ? null : v;
        }

        /// <summary>A result column's type from the SQL Server type name (decimal(p,s) etc.), null when not one.</summary>
        static Col TypeOf(string decl)
        {
            var m = Regex.Match(decl?.ToLowerInvariant() ?? "", @"^\s*(\w+)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+))?)?");
            string t = m.Groups[1].Value;
            switch (t)
            {
                case "tinyint": case "smallint": case "int": case "bigint": case "bit": case "float":
                    return new Col { Type = t };
                case "real": return new Col { Type = "float" };
                case "decimal": case "numeric": case "money": case "smallmoney":
                    return new Col { Type = "decimal", Prec = (byte)(m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : t.Contains("money") ? 19 : 18),
                        Scale = (byte)(m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : t.Contains("money") ? 4 : 0) };
                case "datetime": case "smalldatetime": case "date": case "datetime2": return new Col { Type = "datetime" };
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname":
                case "sql_variant": case "uniqueidentifier": case "xml":
                    return new Col { Type = "nvarchar" };
            }
            return null;
        }

        /// <summary>A SELECT's result set: column types from CAST/CONVERT in the select list, the catalog column, else the values.</summary>
        void Select(SelectStatement sel)
        {
            var q = sel.QueryExpression;
            while (q is BinaryQueryExpression || q is QueryParenthesisExpression)
                q = q is BinaryQueryExpression bq ? bq.FirstQueryExpression : ((QueryParenthesisExpression)q).QueryExpression;
            var elems = (q as QuerySpecification)?.SelectElements;
            if (elems != null && elems.Any(e => !(e is SelectScalarExpression))) elems = null;
            var cols = new List<Col>();
            var rows = new List<object[]>();
            using (var r = Query(Sql(sel)).ExecuteReader())
            {
                for (int i = 0; i < r.FieldCount; i++)
                {
                    var el = elems != null && i < elems.Count ? (SelectScalarExpression)elems[i] : null;
                    var x = el?.Expression;
                    while (x is ParenthesisExpression p) x = p.Expression;
                    var dt = (x as CastCall)?.DataType ?? (x as ConvertCall)?.DataType ?? (x as TryCastCall)?.DataType;
                    string decl = r.GetDataTypeName(i);  // a catalog column's declared type, else the value's storage class
                    var c = dt != null ? TypeOf(Raw(dt)) : decl is "REAL" or "TEXT" ? null : TypeOf(decl);
                    cols.Add(c ?? new Col());
                    cols[i].Name = el == null || el.ColumnName != null || x is ColumnReferenceExpression ? r.GetName(i) : "";  // unnamed as in SQL Server
                }
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    rows.Add(row);
                }
            }
            for (int i = 0; i < cols.Count; i++)
            {
                var vals = rows.Select(x => x[i]).Where(v => v != null).ToList();
                // With no CAST or CONVERT and no declared catalog type, the type comes from the
                // returned values: an empty result gives nvarchar and integers within int range
                // give int, whereas SQL Server takes the type from the expression whatever rows
                // come back.
                cols[i].Type ??= vals.Count == 0 || !vals.All(v => v is long || v is double) ? "nvarchar" : vals.Any(v => v is double) ? "float"
                    : vals.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? "int" : "bigint";
                foreach (var row in rows) if (row[i] != null) row[i] = Conv(row[i], cols[i].Type);
            }
            w.Result(cols, rows);
            Done(0xC1, rows.Count, true);
        }

        static object Conv(object v, string type)
        {
            var inv = CultureInfo.InvariantCulture;
            switch (type)
            {
                case "tinyint": case "smallint": case "int": case "bigint": case "bit": return v is double d ? (long)Math.Round(d) : Convert.ToInt64(v, inv);
                case "float": return Convert.ToDouble(v, inv);
                case "decimal": return Convert.ToDecimal(v, inv);
                case "datetime": return v is string s ? DateTime.Parse(s, inv) : v;
                default: return v is double f ? f.ToString("R", inv) : Convert.ToString(v, inv);
            }
        }

        #endregion

        #region Procedures

        static readonly string[] xpArgs = { "@name", "@value", "@level0type", "@level0name", "@level1type", "@level1name", "@level2type", "@level2name" };

        /// <summary>sp_addextendedproperty, sp_updateextendedproperty, sp_dropextendedproperty on sys.extended_properties.</summary>
        void ExtendedProperty(ExecuteStatement e)
        {
            var p = e.ExecuteSpecification.ExecutableEntity as ExecutableProcedureReference;
            string proc = p?.ProcedureReference?.ProcedureReference?.Name?.BaseIdentifier.Value ?? "";
            string op = Regex.Match(proc, "^sp_(add|update|drop)extendedproperty$", RegexOptions.IgnoreCase).Groups[1].Value.ToLowerInvariant();
            if (op == "") throw new SqlError(2812, "Could not find stored procedure '" + proc + "'.");
            var a = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < p.Parameters.Count; i++)
                a[p.Parameters[i].Variable?.Name ?? xpArgs[i]] = Convert.ToString(Eval(p.Parameters[i].ParameterValue), CultureInfo.InvariantCulture);
            string A(string k) => a.TryGetValue(k, out var v) ? v : null;
            string name = A("@name"), target = db.Name;
            object cls = 0, major = 0, minor = 0;
            object Need(object v) => v ?? throw new SqlError(15135, "Object is invalid. Extended properties are not permitted on '" + target + "', or the object does not exist.");
            // The level0 and level1 type values are not checked: any level0 type is looked up as a
            // schema and any level1 type in sys.objects, whereas SQL Server rejects types it does
            // not allow.
            if (A("@level0type") != null)
            {
                target = A("@level0name");
                cls = 3;
                major = Need(db.Scalar("SELECT schema_id FROM sys.schemas WHERE name = @p0", target));
                if (A("@level1type") != null)
                {
                    target += "." + A("@level1name");
                    cls = 1;
                    major = Need(db.Scalar("SELECT object_id FROM sys.objects WHERE schema_id = @p0 AND name = @p1", major, A("@level1name")));
                    if (A("@level2type") != null)
                    {
                        target += "." + A("@level2name");
                        string t2 = A("@level2type").ToUpperInvariant();
                        if (t2 == "COLUMN") minor = Need(db.Scalar("SELECT column_id FROM sys.columns WHERE object_id = @p0 AND name = @p1", major, A("@level2name")));
                        else if (t2 == "PARAMETER") { cls = 2; minor = Need(db.Scalar("SELECT parameter_id FROM sys.parameters WHERE object_id = @p0 AND name = @p1", major, A("@level2name"))); }
                        else major = Need(db.Scalar("SELECT object_id FROM sys.objects WHERE parent_object_id = @p0 AND name = @p1", major, A("@level2name")));
                    }
                }
            }
            const string where = " WHERE class = @p0 AND major_id = @p1 AND minor_id = @p2 AND name = @p3";
            bool exists = Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM sys.extended_properties" + where, cls, major, minor, name)) > 0;
            if (op == "add" && exists) throw new SqlError(15233, "Property cannot be added. Property '" + name + "' already exists for '" + target + "'.");
            if (op != "add" && !exists) throw new SqlError(15217, "Property cannot be updated or deleted. Property '" + name + "' does not exist for '" + target + "'.");
            db.Scalar(op == "add" ? "INSERT INTO sys.extended_properties (class, class_desc, major_id, minor_id, name, value) VALUES (@p0, @p5, @p1, @p2, @p3, @p4)"
                : op == "update" ? "UPDATE sys.extended_properties SET value = @p4" + where : "DELETE FROM sys.extended_properties" + where,
                cls, major, minor, name, A("@value"), new[] { "DATABASE", "OBJECT_OR_COLUMN", "PARAMETER", "SCHEMA" }[(int)cls]);
            Done(op == "add" ? 0xC3 : op == "update" ? 0xC5 : 0xC4, 1, true);
        }

        /// <summary>ALTER INDEX name ON table REBUILD | REORGANIZE: the index's fragmentation brought to 0 or a quarter.</summary>
        void AlterIndex(AlterIndexStatement a)
        {
            object table = db.ObjectId(Raw(a.OnName));
            object index = table == null ? null : db.Scalar("SELECT index_id FROM sys.indexes WHERE object_id = @p0 AND name = @p1", table, a.Name.Value);
            if (index == null)
                throw new SqlError(1088, "Cannot find the object \"" + (table == null ? Raw(a.OnName) : a.Name.Value) + "\" because it does not exist or you do not have permissions.");
            // Only the stored fragmentation changes, to 0 for REBUILD or a quarter of its value
            // for REORGANIZE, e.g. 40 becomes 10; other ALTER INDEX actions such as DISABLE do
            // nothing here yet still succeed, where SQL Server carries them out.
            if (a.AlterIndexType == AlterIndexType.Rebuild || a.AlterIndexType == AlterIndexType.Reorganize)
                db.Scalar("UPDATE sys.dm_db_index_physical_stats SET avg_fragmentation_in_percent = avg_fragmentation_in_percent * @p2 WHERE object_id = @p0 AND index_id = @p1",
                    table, index, a.AlterIndexType == AlterIndexType.Rebuild ? 0.0 : 0.25);
            Done(0, 0, false);
        }

        #endregion
    }
}
