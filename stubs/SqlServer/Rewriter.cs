// SQL Server stand-in: rewrites one T-SQL statement into PostgreSQL SQL. [brackets] and unquoted
// names both fold to lower case (SQL Server's names are case-insensitive); dbo. stays, since the
// tables live in a PostgreSQL schema named dbo; TOP becomes LIMIT, APPLY becomes LATERAL, WITH becomes
// WITH RECURSIVE, FREETEXTTABLE becomes PostgreSQL's text search (compat.sql), CONVERT
// and CAST get PostgreSQL type names, ISNULL/COUNT/SUM keep SQL Server's result types through the
// functions in compat.sql, variables become $n parameters, and ORDER BY puts NULLs first as SQL
// Server does. Functions such as GETDATE, NEWID, LEN, CHARINDEX and DATEADD exist in compat.sql
// under their own names, and string + is an operator there. The arguments of a call to one of the
// schema's own functions are cast to its parameters' types, as T-SQL converts them implicitly.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    sealed class Rewriter
    {
        readonly Func<string, string> bindVar;
        readonly Func<string, string> bindSys;
        readonly Func<string, string[]> functionParams;

        public Rewriter(Func<string, string> bindVar, Func<string, string> bindSys, Func<string, string[]> functionParams)
        {
            this.bindVar = bindVar;
            this.bindSys = bindSys;
            this.functionParams = functionParams;
        }

        static readonly HashSet<string> PgOnlyReserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "LIMIT", "ANALYSE", "ANALYZE", "ARRAY", "ASYMMETRIC", "BOTH", "DEFERRABLE", "DO", "INITIALLY", "LATERAL",
            "LEADING", "LOCALTIME", "LOCALTIMESTAMP", "ONLY", "PLACING", "RETURNING", "SYMMETRIC", "TRAILING", "VARIADIC",
            "WINDOW", "BINARY", "COLLATION", "CONCURRENTLY", "FREEZE", "ILIKE", "NOTNULL", "OVERLAPS", "SIMILAR",
            "TABLESAMPLE", "VERBOSE", "CURRENT_CATALOG", "CURRENT_ROLE", "CURRENT_SCHEMA",
        };

        static readonly HashSet<string> TableHints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "READUNCOMMITTED", "READCOMMITTED", "ROWLOCK", "PAGLOCK", "TABLOCK", "TABLOCKX", "UPDLOCK",
            "HOLDLOCK", "XLOCK", "READPAST", "SERIALIZABLE", "REPEATABLEREAD", "NOWAIT",
        };

        static readonly HashSet<string> NotAfterForCall = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "INTO", "FROM", "JOIN", "UPDATE", "TABLE", "AS", "REFERENCES", "ON", "EXISTS", "IN", "VALUES", "INSERT", "VIEW", "FUNCTION", "INDEX",
        };

        static readonly HashSet<string> SelectListEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "FROM", "INTO", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "FOR", "OPTION",
        };

        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "WITH", "ORDER", "CROSS", "OUTER", "COLLATE", "CURRENT_TIMESTAMP",
        };

        static bool IsSetOp(Node n) => n.Is("UNION") || n.Is("EXCEPT") || n.Is("INTERSECT");

        /// <summary>Maps a T-SQL type (a name and its optional argument group) to a PostgreSQL type.</summary>
        public static string PgType(string name, List<Node> args)
        {
            string a = args == null ? "" : "(" + TSql.Emit(args) + ")";
            int n1 = args != null && args.Count > 0 && args[0].Kind == TK.Num ? int.Parse(args[0].Text) : -1;
            switch (name.ToUpperInvariant())
            {
                case "BIGINT": return "bigint";
                case "INT": case "INTEGER": return "integer";
                case "SMALLINT": return "smallint";
                case "TINYINT": return "tinyint";
                case "BIT": case "BOOLEAN": return "boolean";
                case "DECIMAL": case "NUMERIC": case "DEC": return "numeric" + a;
                case "MONEY": return "numeric(19,4)";
                case "SMALLMONEY": return "numeric(10,4)";
                case "FLOAT": return n1 >= 0 && n1 <= 24 ? "real" : "double precision";
                case "REAL": return "real";
                // SQL Server stores datetime to about 1/300 of a second, rounding to .000, .003 or
                // .007. PostgreSQL's timestamp keeps microseconds, so stored times are not rounded
                // the way SQL Server rounds them.
                case "DATETIME": case "SMALLDATETIME": case "DATETIME2": return "timestamp";
                case "DATE": return "date";
                case "TIME": return "time";
                // SQL Server keeps each datetimeoffset value's offset. timestamptz stores only the
                // instant, so the offset that was written is not given back.
                case "DATETIMEOFFSET": return "timestamptz";
                // The declared length is dropped. A value longer than varchar(n) is kept whole
                // here, whereas SQL Server truncates it in CAST or CONVERT and rejects it on
                // insert.
                case "CHAR": case "NCHAR": case "VARCHAR": case "NVARCHAR": case "TEXT": case "NTEXT":
                case "SYSNAME": case "XML": case "CHARACTER": case "CITEXT":
                    return "citext";
                // TIMESTAMP and ROWVERSION become a plain bytea column. SQL Server fills such a
                // column itself on each insert and update, and PostgreSQL does not.
                case "BINARY": case "VARBINARY": case "IMAGE": case "ROWVERSION": case "TIMESTAMP": case "BYTEA": return "bytea";
                case "UNIQUEIDENTIFIER": case "UUID": return "uuid";
                // SQL Server keeps the base type of each sql_variant value. A text column keeps
                // only the value's string form.
                case "SQL_VARIANT": return "text";
                default: return name.ToLowerInvariant() + a;
            }
        }

        /// <summary>Reads a type at nodes[i] (name and optional argument group) and returns its PostgreSQL name.</summary>
        public static string TakeType(List<Node> nodes, ref int i)
        {
            var name = nodes[i++];
            if (name.Is("dbo") && i + 1 < nodes.Count && nodes[i].Kind == TK.Dot) { i++; name = nodes[i++]; }
            if (name.Is("DOUBLE") && i < nodes.Count && nodes[i].Is("PRECISION")) i++;
            List<Node> args = null;
            if (i < nodes.Count && nodes[i].Kind == TK.Group) args = nodes[i++].Kids;
            return PgType(name.Text, args);
        }

        public string Statement(List<Node> stmt)
        {
            var l = new List<Node>(stmt);
            if (l.Count > 0 && l[0].Is("INSERT") && l.Count > 1 && !l[1].Is("INTO")) l.Insert(1, Node.Raw("INTO"));
            if (l.Count > 0 && l[0].Is("DELETE") && l.Count > 1 && !l[1].Is("FROM")) l.Insert(1, Node.Raw("FROM"));
            if (l.Count > 0 && l[0].Is("UPDATE")) UnqualifySet(l);
            if (l.Count > 1 && (l[0].Is("CREATE") || l[0].Is("ALTER"))) Ddl(l);
            return TSql.Emit(Level(l));
        }

        static void UnqualifySet(List<Node> l)
        {
            int set = l.FindIndex(n => n.Is("SET"));
            if (set < 0) return;
            int end = l.FindIndex(set, n => n.Is("FROM") || n.Is("WHERE") || n.Is("OUTPUT") || n.Kind == TK.Semi);
            if (end < 0) end = l.Count;
            var items = TSql.SplitCommas(l.GetRange(set + 1, end - set - 1));
            foreach (var it in items)
                while (it.Count > 3 && (it[0].Kind == TK.Ident || it[0].Kind == TK.QIdent) && it[1].Kind == TK.Dot) it.RemoveRange(0, 2);
            l.RemoveRange(set + 1, end - set - 1);
            l.InsertRange(set + 1, TSql.JoinCommas(items));
        }

        // ------------------------------------------------------------------ DDL

        void Ddl(List<Node> l)
        {
            bool create = l[0].Is("CREATE");
            int k = 1;
            if (l[k].Is("UNIQUE")) k++;
            // PostgreSQL does not keep a table in index order, so CLUSTERED and NONCLUSTERED are
            // removed rather than imitated.
            if (l[k].Is("CLUSTERED") || l[k].Is("NONCLUSTERED")) l.RemoveAt(k);
            if (create && l[k].Is("TABLE"))
            {
                int g = l.FindIndex(k, n => n.Kind == TK.Group);
                if (g < 0) return;
                var items = TSql.SplitCommas(l[g].Kids);
                foreach (var it in items) TableItem(it);
                l[g] = Node.Group(TSql.JoinCommas(items), l[g].Space);
                l.RemoveRange(g + 1, l.Count - g - 1); // ON [PRIMARY], TEXTIMAGE_ON, WITH (...)
            }
            else if (create && l[k].Is("INDEX"))
            {
                int g = l.FindIndex(k, n => n.Kind == TK.Group);
                if (g >= 0)
                {
                    int end = l.FindIndex(g + 1, n => n.Is("WITH") || n.Is("ON"));
                    if (end > 0) l.RemoveRange(end, l.Count - end);
                }
            }
            else if (!create && l[k].Is("TABLE"))
            {
                for (int i = k; i < l.Count; i++)
                {
                    // With WITH NOCHECK removed, PostgreSQL checks existing rows against an added
                    // constraint, which SQL Server skips under WITH NOCHECK.
                    if (l[i].Is("WITH") && i + 1 < l.Count && (l[i + 1].Is("CHECK") || l[i + 1].Is("NOCHECK"))) { l.RemoveRange(i, 2); i--; continue; }
                    if (l[i].Is("ADD"))
                    {
                        var rest = l.GetRange(i + 1, l.Count - i - 1);
                        var items = TSql.SplitCommas(rest);
                        var outList = new List<Node>();
                        for (int j = 0; j < items.Count; j++)
                        {
                            TableItem(items[j]);
                            if (j > 0) { outList.Add(new Node { Kind = TK.Comma, Text = "," }); outList.Add(Node.Raw("ADD")); }
                            outList.AddRange(items[j]);
                        }
                        l.RemoveRange(i + 1, l.Count - i - 1);
                        l.AddRange(outList);
                        break;
                    }
                    if (l[i].Is("ALTER") && i + 2 < l.Count && l[i + 1].Is("COLUMN"))
                    {
                        int t = i + 3;
                        string type = TakeType(l, ref t);
                        l.RemoveRange(i + 3, l.Count - i - 3);
                        l.Add(Node.Raw("TYPE " + type));
                        break;
                    }
                }
            }
        }

        static readonly HashSet<string> ConstraintStart = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "INDEX" };

        static void TableItem(List<Node> it)
        {
            if (it.Count == 0) return;
            if (!ConstraintStart.Contains(it[0].Text ?? "") || it[0].Kind != TK.Ident)
            {
                if (it.Count < 2) return;
                int t = 1;
                string type = TakeType(it, ref t);
                it.RemoveRange(1, t - 1);
                it.Insert(1, Node.Raw(type));
            }
            for (int i = 1; i < it.Count; i++)
            {
                var n = it[i];
                if (n.Is("CLUSTERED") || n.Is("NONCLUSTERED") || n.Is("ROWGUIDCOL")) { it.RemoveAt(i--); continue; }
                if (n.Is("IDENTITY"))
                {
                    int cnt = i + 1 < it.Count && it[i + 1].Kind == TK.Group ? 2 : 1;
                    it.RemoveRange(i, cnt);
                    // The seed and increment of IDENTITY(seed, increment) are dropped, so
                    // numbering starts at 1 and steps by 1. BY DEFAULT also accepts explicit
                    // values, which SQL Server refuses unless IDENTITY_INSERT is on.
                    it.Insert(i, Node.Raw("GENERATED BY DEFAULT AS IDENTITY"));
                    continue;
                }
                if (n.Is("WITH") && i + 1 < it.Count && it[i + 1].Kind == TK.Group) { it.RemoveRange(i, 2); i--; continue; }
                if (n.Is("ON") && i + 1 < it.Count && !it[i + 1].Is("DELETE") && !it[i + 1].Is("UPDATE")) { it.RemoveRange(i, 2); i--; continue; }
                // Key columns lose ASC and DESC, so a key declared descending is built in
                // ascending order.
                if (n.Kind == TK.Group && i > 0 && (it[i - 1].Is("KEY") || it[i - 1].Is("UNIQUE") || it[i - 1].Is("CLUSTERED") || it[i - 1].Is("NONCLUSTERED")))
                    n.Kids.RemoveAll(k => k.Is("ASC") || k.Is("DESC"));
            }
        }

        // ------------------------------------------------------------------ expressions and queries

        List<Node> Level(List<Node> src)
        {
            var l = new List<Node>(src);
            for (int i = 0; i < l.Count; i++)
            {
                var n = l[i];
                var prev = i > 0 ? l[i - 1] : null;
                var next = i + 1 < l.Count ? l[i + 1] : null;
                if ((n.Kind == TK.Ident || n.Kind == TK.QIdent) && prev != null && prev.Kind == TK.Dot && i >= 2 && next != null && next.Kind == TK.Group)
                    ConvertArguments(l[i - 2].Text + "." + n.Text, next);
                switch (n.Kind)
                {
                    case TK.Var: l[i] = Node.Raw(bindVar(n.Text.ToLowerInvariant()), n.Space); break;
                    case TK.SysVar: l[i] = Node.Raw(bindSys(n.Text.ToUpperInvariant()), n.Space); break;
                    case TK.QIdent: l[i] = new Node { Kind = TK.QIdent, Text = n.Text.ToLowerInvariant(), Space = n.Space }; break;
                    case TK.Op:
                        // FROM ::fn_listextendedproperty(...), the old spelling of a system function
                        if (n.Text == "::" && next != null && next.Kind == TK.Ident) l.RemoveAt(i--);
                        break;
                    case TK.Group:
                        // a bare table hint: FROM t (NOLOCK)
                        if (n.Kids.Count > 0 && n.Kids.All(k => k.Kind == TK.Comma || (k.Kind == TK.Ident && TableHints.Contains(k.Text))))
                            l.RemoveAt(i--);
                        break;
                    case TK.Ident:
                        if (prev != null && prev.Kind == TK.Dot) break;
                        if (!Keywords.Contains(n.Text) && next != null && next.Kind == TK.Group && !(prev != null && prev.Kind == TK.Ident && NotAfterForCall.Contains(prev.Text)))
                        {
                            Call(l, ref i);
                            break;
                        }
                        Word(l, ref i);
                        break;
                }
            }
            foreach (var n in l)
                if (n.Kind == TK.Group) n.Kids = Level(n.Kids);
            return l;
        }

        /// <summary>Casts each argument of a call to one of the schema's functions (schema.name) to the
        /// parameter's type: PostgreSQL looks only for a function that takes the arguments as they are
        /// (a date written as varchar, a quantity sent as float, a bit as 1).</summary>
        void ConvertArguments(string function, Node args)
        {
            var types = functionParams(function.ToLowerInvariant());
            if (types == null || args.Kids.Count == 0) return;
            var parts = TSql.SplitCommas(args.Kids);
            for (int k = 0; k < parts.Count && k < types.Length; k++)
                if (!(parts[k].Count > 0 && parts[k][0].Kind == TK.Raw && parts[k][0].Text.EndsWith("=>"))) // EXEC's named argument
                    parts[k] = new List<Node> { Node.Raw("CAST", k == 0 ? false : parts[k].FirstOrDefault()?.Space ?? true), Node.Group(new List<Node> { Node.Group(parts[k]), Node.Raw("AS " + types[k]) }) };
            args.Kids = TSql.JoinCommas(parts);
        }

        void Word(List<Node> l, ref int i)
        {
            var n = l[i];
            var next = i + 1 < l.Count ? l[i + 1] : null;
            switch (n.Up)
            {
                case "CURRENT_TIMESTAMP": l[i] = Node.Raw("LOCALTIMESTAMP", n.Space); return;
                // A COLLATE clause is removed together with its collation name, so comparisons
                // follow the column's own rules rather than the collation that was named.
                case "COLLATE": l.RemoveRange(i, Math.Min(2, l.Count - i)); i--; return;
                case "WITH":
                    if (next != null && next.Kind == TK.Group && next.Kids.Count > 0
                        && next.Kids.All(k => k.Kind == TK.Comma || (k.Kind == TK.Ident && TableHints.Contains(k.Text))))
                    { l.RemoveRange(i, 2); i--; }
                    // a T-SQL common table expression may refer to itself
                    else if (i == 0 && next != null && (next.Kind == TK.Ident || next.Kind == TK.QIdent)) l.Insert(i + 1, Node.Raw("RECURSIVE"));
                    return;
                case "FREETEXTTABLE":
                    if (next != null && next.Kind == TK.Group) FreeTextTable(l, i);
                    return;
                case "CROSS":
                case "OUTER":
                    if (next != null && next.Is("APPLY")) Apply(l, i);
                    return;
                case "SELECT": Select(l, i); return;
                case "ORDER":
                    if (next != null && next.Is("BY")) OrderBy(l, i + 2);
                    return;
            }
            if (PgOnlyReserved.Contains(n.Text) || n.Text.Contains('#')) l[i] = new Node { Kind = TK.QIdent, Text = n.Text.ToLowerInvariant(), Space = n.Space };
        }

        /// <summary>FREETEXTTABLE(table, column or (columns), text) becomes compat.sql's tsql_freetexttable,
        /// PostgreSQL's text search over those columns.</summary>
        static void FreeTextTable(List<Node> l, int i)
        {
            var parts = TSql.SplitCommas(l[i + 1].Kids);
            if (parts.Count < 3) return;
            static string Name(List<Node> nodes) => string.Join(".", nodes.Where(x => x.Kind != TK.Dot).Select(x => x.Text.ToLowerInvariant()));
            var columns = parts[1].Count == 1 && parts[1][0].Kind == TK.Group ? TSql.SplitCommas(parts[1][0].Kids) : new List<List<Node>> { parts[1] };
            l[i] = Node.Raw("dbo.tsql_freetexttable", l[i].Space);
            var kids = new List<Node> { Node.Raw("'" + Name(parts[0]) + "', ARRAY[" + string.Join(", ", columns.Select(c => "'" + Name(c) + "'")) + "]::text[],", false) };
            kids.AddRange(parts[2]);
            l[i + 1].Kids = kids;
        }

        void Call(List<Node> l, ref int i)
        {
            var n = l[i];
            var g = l[i + 1];
            string rename = null;
            switch (n.Up)
            {
                case "ISNULL": rename = "tsql_isnull"; break;
                case "SUM": rename = "tsql_sum"; break;
                case "LOG": rename = "ln"; break;
                case "LOG10": rename = "log"; break;
                case "ATN2": rename = "atan2"; break;
                case "RAND": rename = "random"; break;
                case "CHAR": case "NCHAR": rename = "chr"; break;
                case "UNICODE": rename = "ascii"; break;
                // lastval gives the value most recently drawn from any sequence in the session,
                // including one drawn by a trigger. SCOPE_IDENTITY gives only the identity value
                // inserted in the current scope.
                case "SCOPE_IDENTITY": rename = "lastval"; break;
                case "NEWSEQUENTIALID": rename = "newid"; break;
                case "DB_NAME": l[i] = Node.Raw("current_database", n.Space); g.Kids.Clear(); return;
                case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME":
                    l[i] = Node.Raw("current_user", n.Space); l.RemoveAt(i + 1); return;
                case "COUNT":
                case "COUNT_BIG":
                    {
                        int cnt = 2;
                        if (i + 3 < l.Count + 1 && i + 2 < l.Count && l[i + 2].Is("OVER") && i + 3 < l.Count && l[i + 3].Kind == TK.Group) cnt = 4;
                        var inner = new List<Node> { Node.Raw("count", false) };
                        inner.AddRange(l.GetRange(i + 1, cnt - 1));
                        if (n.Up == "COUNT_BIG") { l.RemoveRange(i, cnt); l.InsertRange(i, inner); i += cnt - 1; return; }
                        inner.Add(Node.Raw("AS integer"));
                        l.RemoveRange(i, cnt);
                        l.Insert(i, Node.Raw("CAST", n.Space));
                        l.Insert(i + 1, Node.Group(inner));
                        i++;
                        return;
                    }
                case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
                    if (g.Kids.Count > 0 && g.Kids[0].Kind == TK.Ident)
                        g.Kids[0] = new Node { Kind = TK.Str, Text = g.Kids[0].Text.ToLowerInvariant() };
                    break;
                case "CAST":
                case "TRY_CAST":
                    {
                        int asAt = g.Kids.FindLastIndex(k => k.Is("AS"));
                        if (asAt >= 0 && asAt + 1 < g.Kids.Count)
                        {
                            int t = asAt + 1;
                            string type = TakeType(g.Kids, ref t);
                            g.Kids.RemoveRange(asAt + 1, g.Kids.Count - asAt - 1);
                            g.Kids.Add(Node.Raw(type));
                        }
                        // TRY_CAST becomes a plain CAST, so a value that does not convert raises
                        // an error instead of giving NULL as in SQL Server.
                        if (n.Up == "TRY_CAST") l[i] = Node.Raw("CAST", n.Space);
                        break;
                    }
                case "CONVERT":
                case "TRY_CONVERT":
                    {
                        var parts = TSql.SplitCommas(g.Kids);
                        if (parts.Count < 2 || parts[0].Count == 0) break;
                        int t = 0;
                        string type = TakeType(parts[0], ref t);
                        bool toString = type == "citext";
                        bool toDate = type == "timestamp" || type == "date";
                        if (toString && parts.Count > 2)
                        {
                            l[i] = Node.Raw("tsql_convert_str", n.Space);
                            g.Kids = TSql.JoinCommas(new List<List<Node>> { parts[1], parts[2] });
                        }
                        else if (toDate && (parts.Count > 2 || (parts[1].Count == 1 && parts[1][0].Kind == TK.Str)))
                        {
                            // The style argument in parts[2] is not passed on, so the date string
                            // is read by tsql_to_datetime alone and not by the style SQL Server
                            // would apply.
                            l[i] = Node.Raw("CAST", n.Space);
                            var kids = new List<Node> { Node.Raw("tsql_to_datetime", false), Node.Group(parts[1]), Node.Raw("AS " + type) };
                            g.Kids = kids;
                        }
                        else
                        {
                            l[i] = Node.Raw("CAST", n.Space);
                            var kids = new List<Node>(parts[1]) { Node.Raw("AS " + type) };
                            g.Kids = kids;
                        }
                        break;
                    }
                case "IIF":
                    {
                        var parts = TSql.SplitCommas(g.Kids);
                        if (parts.Count != 3) break;
                        var nodes = new List<Node> { Node.Raw("CASE WHEN", n.Space) };
                        nodes.AddRange(parts[0]); nodes.Add(Node.Raw("THEN"));
                        nodes.AddRange(parts[1]); nodes.Add(Node.Raw("ELSE"));
                        nodes.AddRange(parts[2]); nodes.Add(Node.Raw("END"));
                        l.RemoveRange(i, 2);
                        l.Insert(i, Node.Group(nodes, n.Space));
                        return;
                    }
            }
            if (rename != null) l[i] = Node.Raw(rename, n.Space);
        }

        static void Apply(List<Node> l, int i)
        {
            bool outer = l[i].Is("OUTER");
            l[i] = Node.Raw(outer ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL", l[i].Space);
            l.RemoveAt(i + 1);
            int k = i + 1;
            // the applied source: a subquery, or a (qualified) function call
            while (k < l.Count && (l[k].Kind == TK.Ident || l[k].Kind == TK.QIdent || l[k].Kind == TK.Dot)) k++;
            if (k < l.Count && l[k].Kind == TK.Group) k++;
            if (k < l.Count && l[k].Is("AS")) k++;
            if (k < l.Count && (l[k].Kind == TK.Ident || l[k].Kind == TK.QIdent)) k++;
            if (k < l.Count && l[k].Kind == TK.Group) k++;
            if (outer) l.Insert(k, Node.Raw("ON TRUE"));
        }

        void Select(List<Node> l, int i)
        {
            int j = i + 1;
            if (j < l.Count && (l[j].Is("DISTINCT") || l[j].Is("ALL"))) j++;
            List<Node> limit = null;
            if (j < l.Count && l[j].Is("TOP"))
            {
                int cnt = 2;
                limit = j + 1 < l.Count && l[j + 1].Kind == TK.Group ? new List<Node>(l[j + 1].Kids) : new List<Node> { l[j + 1] };
                // PERCENT and WITH TIES are dropped. TOP 10 PERCENT returns 10 rows rather than a
                // tenth of them, and rows tied with the last row are not added as SQL Server adds
                // them.
                if (j + cnt < l.Count && l[j + cnt].Is("PERCENT")) cnt++;
                if (j + cnt + 1 < l.Count && l[j + cnt].Is("WITH") && l[j + cnt + 1].Is("TIES")) cnt += 2;
                l.RemoveRange(j, cnt);
            }
            // select list: "alias = expression" becomes "expression AS alias"
            int end = j;
            while (end < l.Count && !(l[end].Kind == TK.Ident && SelectListEnd.Contains(l[end].Text)) && l[end].Kind != TK.Semi) end++;
            if (end > j)
            {
                var items = TSql.SplitCommas(l.GetRange(j, end - j));
                bool changed = false;
                foreach (var it in items)
                {
                    if (it.Count > 2 && (it[0].Kind == TK.Ident || it[0].Kind == TK.QIdent || it[0].Kind == TK.Str) && it[1].IsOp("="))
                    {
                        var alias = new Node { Kind = TK.QIdent, Text = it[0].Text, Space = true };
                        bool sp = it[0].Space;
                        it.RemoveRange(0, 2);
                        it[0].Space = sp;
                        it.Add(Node.Raw("AS"));
                        it.Add(alias);
                        changed = true;
                    }
                }
                if (changed)
                {
                    l.RemoveRange(j, end - j);
                    l.InsertRange(j, TSql.JoinCommas(items));
                }
            }
            if (limit == null) return;
            int stop = j;
            while (stop < l.Count && !IsSetOp(l[stop]) && l[stop].Kind != TK.Semi) stop++;
            var lim = new List<Node> { Node.Raw("LIMIT") };
            lim.AddRange(limit);
            l.InsertRange(stop, lim);
            bool setOpAround = (stop + lim.Count < l.Count && IsSetOp(l[stop + lim.Count])) || l.Take(i).Any(IsSetOp);
            if (setOpAround)
            {
                var seg = l.GetRange(i, stop + lim.Count - i);
                l.RemoveRange(i, seg.Count);
                l.Insert(i, Node.Group(seg, true));
            }
        }

        static void OrderBy(List<Node> l, int start)
        {
            int end = start;
            while (end < l.Count && l[end].Kind != TK.Semi && !IsSetOp(l[end])
                   && !(l[end].Kind == TK.Raw && l[end].Text == "LIMIT")
                   && !l[end].Is("FOR") && !l[end].Is("OPTION") && !l[end].Is("OFFSET") && !l[end].Is("ROWS") && !l[end].Is("RANGE"))
                end++;
            var items = TSql.SplitCommas(l.GetRange(start, end - start));
            foreach (var it in items)
            {
                if (it.Count == 0 || it.Any(k => k.Is("NULLS"))) continue;
                it.Add(Node.Raw(it[it.Count - 1].Is("DESC") ? "NULLS LAST" : "NULLS FIRST"));
            }
            l.RemoveRange(start, end - start);
            l.InsertRange(start, TSql.JoinCommas(items));
        }
    }
}
