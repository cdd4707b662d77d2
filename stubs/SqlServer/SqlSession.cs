// SQL Server stand-in: the session behind one client connection. Splits a T-SQL batch into
// statements, runs its control flow (IF/ELSE, BEGIN/END, DECLARE, SET, SELECT @v =, EXEC
// sp_executesql, transactions) itself, and hands every other statement, rewritten, to PostgreSQL
// through Npgsql; EXEC of another procedure calls the PostgreSQL function of its name. Results and
// errors come back as TDS tokens.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    /// <summary>An error the session raises itself, in SQL Server's terms.</summary>
    sealed class TsqlException : Exception
    {
        public int Number;
        public TsqlException(int number, string message) : base(message) { Number = number; }
    }

    sealed class SqlSession : IDisposable
    {
        readonly NpgsqlConnection pg;
        readonly string database;
        NpgsqlTransaction tx;
        int tranCount;
        long tranId;
        byte[] tranDescriptor = Array.Empty<byte>();
        bool nocount, fmtonly;
        long rowCount;
        public string LastError;

        // Original spelling of names (PostgreSQL keeps them in lower case), from DDL run through here.
        static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, string>> NameCase = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();
        // Declared parameter types of the schema's functions ("dbo.name"), from CREATE FUNCTION run through here.
        static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, string[]>> FunctionParams = new ConcurrentDictionary<string, ConcurrentDictionary<string, string[]>>();
        // Their result columns that are tinyint, which a function's result shows as smallint.
        static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, string[]>> FunctionTinyInts = new ConcurrentDictionary<string, ConcurrentDictionary<string, string[]>>();
        static readonly ConcurrentDictionary<(uint, short), bool> TinyIntColumns = new ConcurrentDictionary<(uint, short), bool>();
        public static bool Verbose;

        SqlSession(NpgsqlConnection pg, string database)
        {
            this.pg = pg;
            this.database = database;
        }

        public static SqlSession Open(Options o, string database, string user, string password)
        {
            var b = new NpgsqlConnectionStringBuilder(o.PostgreSql) { Database = database };
            if (!string.IsNullOrEmpty(user)) b.Username = user;
            if (!string.IsNullOrEmpty(password)) b.Password = password;
            b.Pooling = false;
            var c = new NpgsqlConnection(b.ConnectionString);
            c.Open();
            var s = new SqlSession(c, database);
            s.LoadNames(false);
            return s;
        }

        public void Dispose() => pg.Dispose();

        void LoadNames(bool force)
        {
            if (!force && NameCase.ContainsKey(database)) return;
            var map = new ConcurrentDictionary<string, string>();
            try
            {
                using var cmd = new NpgsqlCommand("SELECT name FROM public.identifier_case", pg);
                using var r = cmd.ExecuteReader();
                while (r.Read()) { string n = r.GetString(0); map[n.ToLowerInvariant()] = n; }
            }
            catch (PostgresException) { }
            NameCase[database] = map;
            var functions = new ConcurrentDictionary<string, string[]>();
            var tinyints = new ConcurrentDictionary<string, string[]>();
            try
            {
                using var cmd = new NpgsqlCommand("SELECT name, types, tinyints FROM public.function_params", pg);
                using var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    functions[r.GetString(0)] = r.GetFieldValue<string[]>(1);
                    if (!r.IsDBNull(2)) tinyints[r.GetString(0)] = r.GetFieldValue<string[]>(2);
                }
            }
            catch (PostgresException) { }
            FunctionParams[database] = functions;
            FunctionTinyInts[database] = tinyints;
        }

        string[] ParamTypes(string function) =>
            FunctionParams.TryGetValue(database, out var map) && map.TryGetValue(function, out var types) ? types : null;

        // ------------------------------------------------------------------ transactions

        public void Begin(byte isolation, TdsWriter w)
        {
            if (tranCount++ > 0) return;
            // A TDS request for read uncommitted (0x01) runs here as read committed, and one for
            // snapshot (0x10) runs as serializable. SQL Server runs each of these levels as asked.
            var level = isolation switch
            {
                0x04 => System.Data.IsolationLevel.RepeatableRead,
                0x08 or 0x10 => System.Data.IsolationLevel.Serializable,
                _ => System.Data.IsolationLevel.ReadCommitted,
            };
            tx = pg.BeginTransaction(level);
            tranDescriptor = BitConverter.GetBytes(++tranId);
            w.EnvChangeBytes(8, tranDescriptor, Array.Empty<byte>());
        }

        public void Commit(TdsWriter w)
        {
            if (tranCount == 0) throw new TsqlException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--tranCount > 0) return;
            tx.Commit(); tx = null;
            w.EnvChangeBytes(9, Array.Empty<byte>(), tranDescriptor);
        }

        public void Rollback(TdsWriter w)
        {
            if (tranCount == 0) throw new TsqlException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            tranCount = 0;
            tx.Rollback(); tx = null;
            w.EnvChangeBytes(10, Array.Empty<byte>(), tranDescriptor);
        }

        public void Save(string name)
        {
            if (tx == null) throw new TsqlException(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
            tx.Save("u_" + name.ToLowerInvariant());
        }

        public void Reset(bool rollback)
        {
            if (rollback && tx != null) { tx.Rollback(); tx = null; tranCount = 0; }
            nocount = false; fmtonly = false;
        }

        // ------------------------------------------------------------------ batches

        abstract class Stmt { }
        sealed class Simple : Stmt { public List<Node> Nodes; }
        sealed class IfStmt : Stmt { public List<Node> Cond; public Stmt Then, Else; }
        sealed class Block : Stmt { public List<Stmt> Body = new List<Stmt>(); }
        sealed class ReturnSignal : Exception { }

        Dictionary<string, Variable> vars;
        HashSet<string> resultTinyInts; // tinyint result columns of the functions the statement calls
        TdsWriter w;
        bool inProc;
        int lastDone = -1;

        /// <summary>Runs a batch and writes its tokens. For an RPC (inProc) the caller adds RETURNSTATUS
        /// and DONEPROC; for a SQL batch the last DONE closes the answer.</summary>
        public void Batch(string text, Dictionary<string, Variable> parameters, TdsWriter writer, bool rpc)
        {
            vars = parameters ?? new Dictionary<string, Variable>();
            w = writer;
            inProc = rpc;
            LastError = null;
            bool any = false;
            try
            {
                var nodes = TSql.Parse(text);
                int p = 0;
                var stmts = new List<Stmt>();
                while (p < nodes.Count)
                {
                    var s = ParseOne(nodes, ref p);
                    if (s != null) stmts.Add(s);
                }
                foreach (var s in stmts) { Run(s); any = true; }
            }
            catch (ReturnSignal) { }
            catch (Exception e)
            {
                // The first failing statement ends the whole batch here, so no later statement
                // runs. SQL Server ends only the failing statement for many errors, such as a
                // duplicate key (2627) or a constraint conflict (547), and goes on with the next
                // statement of the batch.
                WriteError(w, e);
                LastError = e.Message;
                Done(TdsWriter.DoneError, 0, 0);
                any = true;
                if (Verbose || !(e is PostgresException || e is TsqlException)) Console.Error.WriteLine("error: " + e.Message + "\n  in: " + text);
            }
            if (!any) Done(0, 0, 0);
            if (!inProc) w.ClearDoneMore();
        }

        void Done(ushort status, ushort cmd, long count)
        {
            if (tx != null) status |= TdsWriter.DoneInXact;
            w.Done(inProc ? (byte)0xFF : (byte)0xFD, (ushort)(status | TdsWriter.DoneMore), cmd, count);
        }

        public static void WriteError(TdsWriter w, Exception e)
        {
            int number = 50000;
            string message = e.Message;
            if (e is TsqlException t) number = t.Number;
            else if (e is PostgresException p)
            {
                message = p.MessageText;
                number = p.SqlState switch
                {
                    "23505" => 2627, "23503" => 547, "23514" => 547, "23502" => 515, "42P01" => 208, "42703" => 207,
                    "42601" => 102, "42883" => 195, "22012" => 8134, "22003" => 8115, "22P02" => 245, "22007" => 241,
                    "22008" => 242, "40P01" => 1205, "57014" => 3621, "25P02" => 3930, "42P07" => 2714, "42723" => 2714,
                    "22001" => 8152, "42804" => 206, _ => 50000,
                };
            }
            w.Message(true, number, 1, 16, message, TdsConnection.ServerName, 1);
        }

        static readonly HashSet<string> StatementStart = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "IF", "ELSE", "BEGIN", "END", "DECLARE", "SET", "EXEC", "EXECUTE",
            "RETURN", "CREATE", "ALTER", "DROP", "TRUNCATE", "COMMIT", "ROLLBACK", "SAVE", "USE", "MERGE", "GRANT",
        };

        Stmt ParseOne(List<Node> n, ref int p)
        {
            while (p < n.Count && n[p].Kind == TK.Semi) p++;
            if (p >= n.Count) return null;
            var first = n[p];
            if (first.Is("IF"))
            {
                p++;
                var s = new IfStmt { Cond = TakeUntilStart(n, ref p, "IF") };
                s.Then = ParseOne(n, ref p);
                while (p < n.Count && n[p].Kind == TK.Semi) p++;
                if (p < n.Count && n[p].Is("ELSE")) { p++; s.Else = ParseOne(n, ref p); }
                return s;
            }
            if (first.Is("BEGIN") && !(p + 1 < n.Count && (n[p + 1].Is("TRAN") || n[p + 1].Is("TRANSACTION") || n[p + 1].Is("DISTRIBUTED"))))
            {
                p++;
                var b = new Block();
                while (p < n.Count && !n[p].Is("END"))
                {
                    var s = ParseOne(n, ref p);
                    if (s != null) b.Body.Add(s);
                    while (p < n.Count && n[p].Kind == TK.Semi) p++;
                }
                p++; // END
                return b;
            }
            if (first.Is("CREATE") || first.Is("ALTER"))
            {
                int k = p + 1;
                if (k < n.Count && n[k].Is("OR")) k += 2;
                if (k < n.Count && (n[k].Is("FUNCTION") || n[k].Is("PROCEDURE") || n[k].Is("PROC") || n[k].Is("VIEW") || n[k].Is("TRIGGER")))
                {
                    var all = n.GetRange(p, n.Count - p);
                    p = n.Count;
                    return new Simple { Nodes = all };
                }
            }
            var start = p;
            p++;
            TakeUntilStart(n, ref p, first.Up);
            return new Simple { Nodes = n.GetRange(start, p - start) };
        }

        /// <summary>Advances p over the rest of a statement (or an IF condition) and returns the nodes passed.</summary>
        static List<Node> TakeUntilStart(List<Node> n, ref int p, string firstWord)
        {
            int start = p, caseDepth = 0;
            bool sawSelect = firstWord == "SELECT", sawSet = false, sawMain = false;
            for (; p < n.Count; p++)
            {
                var t = n[p];
                if (t.Kind == TK.Semi) break;
                if (t.Kind != TK.Ident) continue;
                string u = t.Up;
                if (u == "CASE") { caseDepth++; continue; }
                if (u == "END" && caseDepth > 0) { caseDepth--; continue; }
                if (!StatementStart.Contains(u)) continue;
                if (caseDepth > 0 && u == "ELSE") continue;
                var prev = p > 0 ? n[p - 1] : null;
                if (firstWord == "IF")
                {
                    if (u == "IF" && p == start) continue;
                    break;
                }
                if (prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) && u == "SELECT") continue;
                if (prev != null && prev.Is("ON") && (u == "DELETE" || u == "UPDATE")) continue;
                if (prev != null && (prev.Is("DELETE") || prev.Is("UPDATE")) && u == "SET") continue;
                if (u == "IF" && p + 1 < n.Count && n[p + 1].Is("EXISTS")) continue;
                if (firstWord == "INSERT" && u == "SELECT" && !sawSelect) { sawSelect = true; continue; }
                if (firstWord == "INSERT" && (u == "EXEC" || u == "EXECUTE")) continue;
                if (firstWord == "UPDATE" && u == "SET" && !sawSet) { sawSet = true; continue; }
                if (firstWord == "WITH" && !sawMain && (u == "SELECT" || u == "INSERT" || u == "UPDATE" || u == "DELETE")) { sawMain = true; continue; }
                if ((firstWord == "BEGIN" || firstWord == "COMMIT" || firstWord == "ROLLBACK" || firstWord == "SAVE") && p == start) continue;
                break;
            }
            return n.GetRange(start, p - start);
        }

        void Run(Stmt s)
        {
            switch (s)
            {
                case Block b:
                    foreach (var x in b.Body) Run(x);
                    break;
                case IfStmt i:
                    if (Truth(i.Cond)) { if (i.Then != null) Run(i.Then); }
                    else if (i.Else != null) Run(i.Else);
                    break;
                case Simple si:
                    RunSimple(si.Nodes);
                    break;
            }
        }

        bool Truth(List<Node> cond)
        {
            var nodes = new List<Node> { Node.Raw("SELECT CASE WHEN"), Node.Group(cond, true), Node.Raw("THEN 1 ELSE 0 END") };
            var v = Scalar(nodes);
            return v != null && Convert.ToInt32(v) == 1;
        }

        object Scalar(List<Node> selectNodes)
        {
            var rows = Query(selectNodes, out _);
            return rows.Rows.Count > 0 ? rows.Rows[rows.Rows.Count - 1][0] : null;
        }

        void RunSimple(List<Node> n)
        {
            var first = n[0];
            switch (first.Up)
            {
                case "DECLARE": Declare(n); Done(0, 0, 0); return;
                case "SET": SetStatement(n); Done(0, 0, 0); return;
                case "RETURN": throw new ReturnSignal();
                case "BEGIN":
                    Begin(0, w); Done(0, 0xD4, 0); return;
                case "COMMIT":
                    if (tranCount > 0) Commit(w); else throw new TsqlException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    Done(0, 0xD5, 0);
                    return;
                case "ROLLBACK":
                    {
                        var name = n.Skip(1).FirstOrDefault(x => !(x.Is("TRAN") || x.Is("TRANSACTION") || x.Is("WORK")));
                        if (name != null && tx != null && name.Kind != TK.Semi)
                        {
                            try { tx.Rollback("u_" + name.Text.ToLowerInvariant()); Done(0, 0, 0); return; }
                            catch (PostgresException) { }
                        }
                        Rollback(w);
                        Done(0, 0xD6, 0);
                        return;
                    }
                case "SAVE":
                    Save(n.Last(x => x.Kind == TK.Ident || x.Kind == TK.QIdent).Text); Done(0, 0, 0); return;
                case "USE":
                    // Naming any database but the one this session opened raises error 911, even
                    // when that database exists. SQL Server switches to an existing database on
                    // USE.
                    if (n.Count > 1 && !n[1].Text.Equals(database, StringComparison.OrdinalIgnoreCase))
                        throw new TsqlException(911, $"Database '{n[1].Text}' does not exist. Make sure that the name is entered correctly.");
                    Done(0, 0, 0);
                    return;
                case "EXEC":
                case "EXECUTE":
                    Exec(n); return;
                case "CREATE":
                case "ALTER":
                    {
                        int k = 1;
                        if (n.Count > 2 && n[1].Is("OR")) k = 3;
                        if (n.Count > k && (n[k].Is("FUNCTION") || n[k].Is("PROCEDURE") || n[k].Is("PROC")))
                        { var spelled = Names(n).Values; CreateFunction(n, k + 1, !n[k].Is("FUNCTION")); RememberNames(spelled); Done(0, 0, 0); return; }
                        // CREATE or ALTER TRIGGER always raises error 50000 here. SQL Server
                        // creates or changes the trigger.
                        if (n.Count > k && n[k].Is("TRIGGER"))
                            throw new TsqlException(50000, "This SQL Server stand-in runs no triggers.");
                        // a full-text catalog or index: PostgreSQL's text search (FREETEXTTABLE) reads the table itself
                        if (n.Count > k && n[k].Is("FULLTEXT")) { Done(0, 0, 0); return; }
                        break;
                    }
                case "SELECT":
                    if (IsAssignment(n)) { AssignSelect(n); return; }
                    break;
            }
            Execute(n);
        }

        static List<Node> Prefix(string word, IEnumerable<Node> rest)
        {
            var l = new List<Node> { Node.Raw(word) };
            l.AddRange(rest);
            return l;
        }

        // ------------------------------------------------------------------ variables

        void Declare(List<Node> n)
        {
            foreach (var item in TSql.SplitCommas(n.Skip(1).ToList()))
            {
                if (item.Count < 2 || item[0].Kind != TK.Var) throw new TsqlException(102, "Incorrect syntax near 'DECLARE'.");
                int i = 1;
                if (item[i].Is("AS")) i++;
                // DECLARE of a table variable or a cursor raises error 50000 here, where SQL
                // Server declares both.
                if (item[i].Is("TABLE") || item[i].Is("CURSOR")) throw new TsqlException(50000, "Table variables and cursors are not supported by this SQL Server stand-in.");
                string type = Rewriter.TakeType(item, ref i);
                var v = new Variable { Name = item[0].Text, PgType = DbType(type), PgTypeName = type };
                // Declaring a name a second time in the same batch silently replaces the earlier
                // variable and its value. SQL Server rejects the second declaration with error
                // 134.
                vars[item[0].Text.ToLowerInvariant()] = v;
                if (i < item.Count && item[i].IsOp("="))
                    v.Value = Scalar(CastTo(item.Skip(i + 1).ToList(), type));
            }
        }

        static List<Node> CastTo(List<Node> expr, string type) =>
            new List<Node> { Node.Raw("SELECT CAST"), Node.Group(new List<Node> { Node.Group(expr), Node.Raw("AS " + type) }) };

        void SetStatement(List<Node> n)
        {
            if (n.Count > 2 && n[1].Kind == TK.Var)
            {
                var v = GetVar(n[1].Text);
                var op = n[2];
                var expr = n.Skip(3).ToList();
                if (op.Kind == TK.Op && op.Text.Length == 2 && op.Text[1] == '=' && op.Text[0] != '<' && op.Text[0] != '>' && op.Text[0] != '!')
                {
                    var combined = new List<Node> { n[1], new Node { Kind = TK.Op, Text = op.Text.Substring(0, 1), Space = true }, Node.Group(expr, true) };
                    expr = combined;
                }
                v.Value = Scalar(CastTo(expr, v.PgTypeName ?? "text"));
                return;
            }
            string option = n.Count > 1 ? n[1].Up : "";
            bool on = n.Count > 2 && n[n.Count - 1].Is("ON");
            if (option == "NOCOUNT") nocount = on;
            else if (option == "FMTONLY") fmtonly = on;
            // other options (ANSI_*, DATEFORMAT, TRANSACTION ISOLATION LEVEL, IDENTITY_INSERT, ...) change nothing here
        }

        Variable GetVar(string name)
        {
            if (!vars.TryGetValue(name.ToLowerInvariant(), out var v))
                throw new TsqlException(137, $"Must declare the scalar variable \"@{name}\".");
            return v;
        }

        /// <summary>Declares the parameters named in sp_executesql's @params that the call did not pass.</summary>
        public static void DeclareUnsetParameters(string declarations, Dictionary<string, Variable> vars)
        {
            if (string.IsNullOrWhiteSpace(declarations)) return;
            var nodes = TSql.Parse(declarations);
            var named = vars.Values.Where(v => v.Name.Length > 0).ToList();
            var positional = vars.Where(kv => kv.Value.Name.Length == 0).Select(kv => kv.Key).ToList();
            int idx = 0;
            foreach (var item in TSql.SplitCommas(nodes))
            {
                if (item.Count < 2 || item[0].Kind != TK.Var) continue;
                int i = 1;
                string type = Rewriter.TakeType(item, ref i);
                string key = item[0].Text.ToLowerInvariant();
                if (idx < positional.Count && !vars.ContainsKey(key))
                {
                    vars[key] = vars[positional[idx]];
                    vars.Remove(positional[idx]);
                }
                idx++;
                if (vars.TryGetValue(key, out var v)) { v.PgTypeName ??= type; if (v.PgType == null) v.PgType = DbType(type); }
                else vars[key] = new Variable { Name = item[0].Text, PgType = DbType(type), PgTypeName = type };
            }
        }

        static NpgsqlDbType? DbType(string pgType)
        {
            string t = pgType.Split('(')[0].Trim();
            return t switch
            {
                "integer" => NpgsqlDbType.Integer, "bigint" => NpgsqlDbType.Bigint, "smallint" or "tinyint" => NpgsqlDbType.Smallint,
                "boolean" => NpgsqlDbType.Boolean, "numeric" => NpgsqlDbType.Numeric, "real" => NpgsqlDbType.Real,
                "double precision" => NpgsqlDbType.Double, "timestamp" => NpgsqlDbType.Timestamp, "date" => NpgsqlDbType.Date,
                "time" => NpgsqlDbType.Time, "timestamptz" => NpgsqlDbType.TimestampTz, "bytea" => NpgsqlDbType.Bytea,
                "uuid" => NpgsqlDbType.Uuid, _ => null,
            };
        }

        static bool IsAssignment(List<Node> n)
        {
            int j = 1;
            if (j < n.Count && (n[j].Is("DISTINCT") || n[j].Is("ALL"))) j++;
            if (j < n.Count && n[j].Is("TOP")) j += 2;
            return j + 1 < n.Count && n[j].Kind == TK.Var && n[j + 1].IsOp("=");
        }

        void AssignSelect(List<Node> n)
        {
            int j = 1;
            if (n[j].Is("DISTINCT") || n[j].Is("ALL")) j++;
            if (n[j].Is("TOP")) j += 2;
            int end = j;
            while (end < n.Count && !(n[end].Kind == TK.Ident && (n[end].Is("FROM") || n[end].Is("WHERE") || n[end].Is("GROUP")
                   || n[end].Is("HAVING") || n[end].Is("ORDER") || n[end].Is("UNION")))) end++;
            var targets = new List<Variable>();
            var exprs = new List<List<Node>>();
            foreach (var item in TSql.SplitCommas(n.GetRange(j, end - j)))
            {
                var v = GetVar(item[0].Text);
                targets.Add(v);
                var e = item.Skip(2).ToList();
                exprs.Add(v.PgTypeName != null ? new List<Node> { Node.Raw("CAST"), Node.Group(new List<Node> { Node.Group(e), Node.Raw("AS " + v.PgTypeName) }) } : e);
            }
            var q = n.Take(j).ToList();
            q.AddRange(TSql.JoinCommas(exprs));
            q.AddRange(n.Skip(end));
            var result = Query(q, out _);
            if (result.Rows.Count > 0)
            {
                var last = result.Rows[result.Rows.Count - 1];
                for (int i = 0; i < targets.Count; i++) targets[i].Value = last[i];
            }
            rowCount = result.Rows.Count;
            Done(nocount ? (ushort)0 : TdsWriter.DoneCount, TdsWriter.CmdSelect, result.Rows.Count);
        }

        void Exec(List<Node> n)
        {
            int i = 1;
            Variable ret = null;
            if (i + 1 < n.Count && n[i].Kind == TK.Var && n[i + 1].IsOp("=")) { ret = GetVar(n[i].Text); i += 2; }
            var name = new List<string>();
            while (i < n.Count && (n[i].Kind == TK.Ident || n[i].Kind == TK.QIdent || n[i].Kind == TK.Dot))
            {
                if (n[i].Kind != TK.Dot) name.Add(n[i].Text);
                i++;
            }
            string proc = name.Count > 0 ? name[name.Count - 1] : "";
            var args = TSql.SplitCommas(n.Skip(i).ToList());
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // any other procedure is a PostgreSQL function of its name (compat.sql's sp_*extendedproperty,
                // the schema's procedures), in dbo when no schema is named; "@p = value" is passed as "p => value"
                foreach (var a in args)
                    if (a.Count > 2 && a[0].Kind == TK.Var && a[1].IsOp("=")) { a[0] = Node.Raw(a[0].Text.ToLowerInvariant() + " =>", a[0].Space); a.RemoveAt(1); }
                var call = new List<Node> { Node.Raw("SELECT * FROM"), new Node { Kind = TK.QIdent, Text = name.Count > 1 ? name[name.Count - 2] : "dbo", Space = true },
                    new Node { Kind = TK.Dot, Text = "." }, new Node { Kind = TK.QIdent, Text = proc }, Node.Group(TSql.JoinCommas(args)) };
                Execute(call);
                // The return-status variable of EXEC @r = proc is always set to 0 here, whatever
                // the called function does. SQL Server stores the value the procedure gives with
                // RETURN.
                if (ret != null) ret.Value = 0;
                return;
            }
            string sql = Convert.ToString(Scalar(Prefix("SELECT", args[0])));
            var inner = new Dictionary<string, Variable>();
            string decl = args.Count > 1 ? Convert.ToString(Scalar(Prefix("SELECT", args[1]))) : null;
            for (int a = 2; a < args.Count; a++)
            {
                var item = args[a];
                string pname = item.Count > 2 && item[0].Kind == TK.Var && item[1].IsOp("=") ? item[0].Text : "";
                var expr = pname.Length > 0 ? item.Skip(2).ToList() : item;
                var src = expr.Count == 1 && expr[0].Kind == TK.Var ? GetVar(expr[0].Text) : null;
                inner[pname.Length > 0 ? pname.ToLowerInvariant() : "#" + a] = src != null
                    ? new Variable { Name = pname, Value = src.Value, PgType = src.PgType, PgTypeName = src.PgTypeName }
                    : new Variable { Name = pname, Value = Scalar(Prefix("SELECT", expr)) };
            }
            DeclareUnsetParameters(decl, inner);
            var saved = vars;
            try
            {
                vars = inner;
                var nodes = TSql.Parse(sql);
                int p = 0;
                while (p < nodes.Count) { var s = ParseOne(nodes, ref p); if (s != null) Run(s); }
            }
            catch (ReturnSignal) { }
            finally { vars = saved; }
            // After sp_executesql the return-status variable is likewise always 0, even when the
            // inner batch ended with RETURN and a value.
            if (ret != null) ret.Value = 0;
        }

        // ------------------------------------------------------------------ running on PostgreSQL

        sealed class Binder
        {
            public readonly List<Variable> Params = new List<Variable>();
            public readonly HashSet<string> TinyInts = new HashSet<string>();
            readonly Dictionary<string, int> index = new Dictionary<string, int>();
            public string Bind(string name, Func<Variable> get)
            {
                if (!index.TryGetValue(name, out int i))
                {
                    Params.Add(get());
                    i = index[name] = Params.Count;
                }
                return "$" + i;
            }
        }

        Rewriter MakeRewriter(Binder b) => new Rewriter(
            name => b.Bind(name, () => GetVar(name)),
            sys => sys switch
            {
                "ROWCOUNT" => b.Bind("@@rowcount", () => new Variable { Value = (int)rowCount, PgType = NpgsqlDbType.Integer }),
                "TRANCOUNT" => b.Bind("@@trancount", () => new Variable { Value = tranCount, PgType = NpgsqlDbType.Integer }),
                "IDENTITY" => "lastval()",
                "SPID" => "pg_backend_pid()",
                _ => throw new TsqlException(137, $"Must declare the scalar variable \"@@{sys}\"."),
            }, function =>
            {
                if (FunctionTinyInts.TryGetValue(database, out var map) && map.TryGetValue(function, out var tiny)) b.TinyInts.UnionWith(tiny);
                return ParamTypes(function);
            });

        sealed class Result
        {
            public List<ResultColumn> Columns = new List<ResultColumn>();
            public List<object[]> Rows = new List<object[]>();
            public int Affected = -1;
        }

        Result Query(List<Node> nodes, out string sql)
        {
            var b = new Binder();
            sql = MakeRewriter(b).Statement(nodes);
            return RunPg(sql, b.Params, null);
        }

        void Execute(List<Node> n)
        {
            var names = Names(n);
            var b = new Binder();
            string sql = MakeRewriter(b).Statement(n);
            string verb = n[0].Up ?? "";
            bool isSelect = verb == "SELECT" || verb == "WITH";
            if (fmtonly && !isSelect) { Done(0, 0, 0); return; }
            resultTinyInts = b.TinyInts;
            var res = RunPg(sql, b.Params, names);
            if (verb == "CREATE" || verb == "ALTER") RememberNames(names.Values);
            ushort cmd = verb switch
            {
                "SELECT" or "WITH" => TdsWriter.CmdSelect, "INSERT" => TdsWriter.CmdInsert, "UPDATE" => TdsWriter.CmdUpdate,
                "DELETE" => TdsWriter.CmdDelete, _ => TdsWriter.CmdOther,
            };
            if (res.Columns.Count > 0)
            {
                w.ColMetadata(res.Columns);
                if (!fmtonly) foreach (var r in res.Rows) w.Row(res.Columns, r);
                rowCount = res.Rows.Count;
                Done(nocount ? (ushort)0 : TdsWriter.DoneCount, TdsWriter.CmdSelect, fmtonly ? 0 : res.Rows.Count);
            }
            else
            {
                rowCount = Math.Max(0, res.Affected);
                bool count = res.Affected >= 0 && !nocount && cmd != TdsWriter.CmdOther;
                Done(count ? TdsWriter.DoneCount : (ushort)0, cmd, Math.Max(0, res.Affected));
            }
        }

        Result RunPg(string sql, List<Variable> ps, Dictionary<string, string> names)
        {
            if (Verbose) Console.Error.WriteLine("pg: " + sql);
            try
            {
                return RunPgOnce(sql, ps, names, false);
            }
            catch (PostgresException e) when (e.SqlState == "42P18" || e.SqlState == "42725" || e.SqlState == "42883" || e.SqlState == "42804")
            {
                // A string parameter left untyped could not be placed: send strings as text this time.
                if (!ps.Any(p => p.PgType == null && p.Value is string)) throw;
                return RunPgOnce(sql, ps, names, true);
            }
        }

        Result RunPgOnce(string sql, List<Variable> ps, Dictionary<string, string> names, bool typedStrings)
        {
            using var cmd = new NpgsqlCommand(sql, pg);
            foreach (var v in ps)
            {
                var p = new NpgsqlParameter { Value = v.Value ?? DBNull.Value };
                if (v.PgType != null) p.NpgsqlDbType = v.PgType.Value;
                else if (v.Value is string || v.Value == null)
                {
                    if (typedStrings) p.DataTypeName = "citext"; else p.NpgsqlDbType = NpgsqlDbType.Unknown;
                }
                cmd.Parameters.Add(p);
            }
            string savepoint = null;
            if (tx != null) { savepoint = "stmt"; tx.Save(savepoint); }
            var res = new Result();
            try
            {
                using (var r = cmd.ExecuteReader())
                {
                    if (r.FieldCount > 0 && r.GetDataTypeName(0) != "void") // a procedure without result set
                    {
                        var schema = r.GetColumnSchema();
                        for (int i = 0; i < r.FieldCount; i++)
                            res.Columns.Add(new ResultColumn { Name = OutputName(r.GetName(i), names ?? new Dictionary<string, string>()) });
                        while (r.Read())
                        {
                            var row = new object[r.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                            {
                                try
                                {
                                    row[i] = r.GetValue(i);
                                    if (row[i] is DateOnly d) row[i] = d.ToDateTime(TimeOnly.MinValue);
                                    else if (row[i] is TimeOnly t) row[i] = t.ToTimeSpan();
                                }
                                catch (OverflowException) { row[i] = (decimal)r.GetFieldValue<double>(i); }
                                catch (InvalidCastException) { row[i] = r.GetFieldValue<string>(i); }
                            }
                            res.Rows.Add(row);
                        }
                        r.Close();
                        for (int i = 0; i < res.Columns.Count; i++) Describe(res.Columns[i], schema[i], i, res.Rows);
                    }
                    else
                    {
                        r.Close();
                    }
                    res.Affected = r.RecordsAffected;
                }
                if (savepoint != null) tx.Release(savepoint);
            }
            catch (PostgresException)
            {
                if (savepoint != null) tx.Rollback(savepoint);
                throw;
            }
            return res;
        }

        static Dictionary<string, string> Names(List<Node> source)
        {
            var d = new Dictionary<string, string>();
            if (source == null) return d;
            void Walk(List<Node> l)
            {
                foreach (var n in l)
                {
                    if (n.Kind == TK.Group) Walk(n.Kids);
                    else if ((n.Kind == TK.Ident || n.Kind == TK.QIdent) && n.Text.Length > 0) d.TryAdd(n.Text.ToLowerInvariant(), n.Text);
                }
            }
            Walk(source);
            return d;
        }

        string OutputName(string pgName, Dictionary<string, string> names)
        {
            if (pgName == "?column?") return "";
            if (names.TryGetValue(pgName, out var n)) return n;
            if (NameCase.TryGetValue(database, out var map) && map.TryGetValue(pgName, out n)) return n;
            return pgName;
        }

        void RememberNames(IEnumerable<string> spelled)
        {
            var names = spelled.Where(x => x.Any(char.IsUpper)).ToList();
            if (names.Count == 0) return;
            try
            {
                using var cmd = new NpgsqlCommand("INSERT INTO public.identifier_case(name) SELECT unnest($1::text[]) ON CONFLICT DO NOTHING", pg);
                cmd.Parameters.Add(new NpgsqlParameter { Value = names.ToArray() });
                cmd.ExecuteNonQuery();
            }
            catch (PostgresException) { }
            if (NameCase.TryGetValue(database, out var map))
                foreach (var x in names) map.TryAdd(x.ToLowerInvariant(), x);
        }

        static readonly DateTime MinDateTime = new DateTime(1753, 1, 1), MaxDateTime = new DateTime(9999, 12, 31, 23, 59, 59, 997);

        void Describe(ResultColumn c, Npgsql.Schema.NpgsqlDbColumn s, int i, List<object[]> rows)
        {
            var t = s.DataType;
            string dt = s.DataTypeName ?? "";
            if (t == typeof(DateOnly)) t = typeof(DateTime);
            else if (t == typeof(TimeOnly)) t = typeof(TimeSpan);
            if (t == typeof(int)) c.Kind = ColKind.Int4;
            else if (t == typeof(long)) c.Kind = ColKind.Int8;
            else if (t == typeof(short)) c.Kind = IsTinyInt(s) || (s.TableOID == 0 && resultTinyInts != null && resultTinyInts.Contains(s.ColumnName)) ? ColKind.Int1 : ColKind.Int2;
            else if (t == typeof(bool)) c.Kind = ColKind.Bit;
            else if (t == typeof(float)) c.Kind = ColKind.Real;
            else if (t == typeof(double)) c.Kind = ColKind.Float;
            else if (t == typeof(Guid)) c.Kind = ColKind.Guid;
            else if (t == typeof(byte[])) c.Kind = ColKind.VarBinary;
            else if (t == typeof(uint)) c.Kind = ColKind.Int8;
            else if (t == typeof(decimal))
            {
                c.Kind = ColKind.Decimal;
                int scale = s.NumericScale ?? 0, prec = s.NumericPrecision ?? 38;
                if (s.NumericScale == null)
                    foreach (var r in rows) if (r[i] is decimal d) scale = Math.Max(scale, d.Scale);
                prec = Math.Min(38, Math.Max(prec, 1));
                scale = Math.Min(scale, prec);
                if (s.NumericPrecision == null) scale = Math.Min(scale, 18);
                c.Precision = (byte)prec; c.Scale = (byte)scale;
            }
            else if (t == typeof(DateTime))
            {
                if (dt == "date") c.Kind = ColKind.Date;
                else if (dt == "timestamp with time zone") c.Kind = ColKind.DateTimeOffset;
                else
                {
                    c.Kind = ColKind.DateTime;
                    foreach (var r in rows)
                        if (r[i] is DateTime d && (d < MinDateTime || d > MaxDateTime)) { c.Kind = ColKind.DateTime2; break; }
                }
            }
            else if (t == typeof(TimeSpan) && dt.StartsWith("time")) c.Kind = ColKind.Time;
            else
            {
                c.Kind = ColKind.NVarChar;
                foreach (var r in rows)
                    if (r[i] != null && !(r[i] is DBNull) && !(r[i] is string)) r[i] = Convert.ToString(r[i], System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        bool IsTinyInt(Npgsql.Schema.NpgsqlDbColumn s)
        {
            if (s.TableOID == 0 || s.ColumnAttributeNumber == null) return false;
            var key = (s.TableOID, (short)s.ColumnAttributeNumber.Value);
            if (TinyIntColumns.TryGetValue(key, out bool tiny)) return tiny;
            using var cmd = new NpgsqlCommand("SELECT t.typname FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid WHERE a.attrelid = $1 AND a.attnum = $2", pg);
            cmd.Parameters.Add(new NpgsqlParameter { Value = s.TableOID, NpgsqlDbType = NpgsqlDbType.Oid });
            cmd.Parameters.Add(new NpgsqlParameter { Value = key.Item2 });
            tiny = Convert.ToString(cmd.ExecuteScalar()) == "tinyint";
            TinyIntColumns[key] = tiny;
            return tiny;
        }

        // ------------------------------------------------------------------ CREATE FUNCTION

        /// <summary>Creates a store function from its T-SQL form: a scalar function whose body is one
        /// RETURN, an inline table-valued function (RETURNS TABLE AS RETURN SELECT ...), or a procedure
        /// whose body is one SELECT (EXEC calls it by its parameters' names). All become SQL-language
        /// functions in PostgreSQL.</summary>
        void CreateFunction(List<Node> n, int at, bool procedure)
        {
            int i = at;
            var nameParts = new List<string>();
            while (i < n.Count && n[i].Kind != TK.Group && !(procedure && (n[i].Kind == TK.Var || n[i].Is("AS"))))
            {
                if (n[i].Kind != TK.Dot) nameParts.Add(n[i].Text.ToLowerInvariant());
                i++;
            }
            string name = string.Join(".", nameParts.Select(p => "\"" + p + "\""));
            var paramNames = new List<string>();
            var paramTypes = new List<string>();
            // a procedure's parameters stand up to AS, with or without parentheses
            var parameters = procedure ? n.GetRange(i, n.FindIndex(i, x => x.Is("AS")) - i) : n[i].Kids;
            if (procedure) i += parameters.Count;
            if (procedure && parameters.Count == 1 && parameters[0].Kind == TK.Group) parameters = parameters[0].Kids;
            foreach (var item in TSql.SplitCommas(parameters))
            {
                if (item.Count < 2) continue;
                int k = 1;
                if (item[k].Is("AS")) k++;
                paramNames.Add(item[0].Text.ToLowerInvariant());
                string type = Rewriter.TakeType(item, ref k);
                // a default lets PostgreSQL callers leave the parameter out
                if (k + 1 < item.Count && item[k].IsOp("=")) type += " DEFAULT " + TSql.Emit(item.Skip(k + 1).ToList());
                paramTypes.Add(type);
            }
            if (!procedure && !n[++i].Is("RETURNS")) throw new TsqlException(102, "Incorrect syntax near the function's parameters.");
            if (!procedure) i++;
            bool table = procedure || n[i].Is("TABLE");
            string returns = table ? null : Rewriter.TakeType(n, ref i);
            while (i < n.Count && !n[i].Is("AS")) i++; // WITH SCHEMABINDING, ...
            i++;
            var body = n.Skip(i).ToList();
            if (body.Count > 0 && body[0].Is("BEGIN") && body[body.Count - 1].Is("END")) body = body.Skip(1).Take(body.Count - 2).ToList();
            while (body.Count > 0 && body[body.Count - 1].Kind == TK.Semi) body.RemoveAt(body.Count - 1);
            if (procedure && body.Count > 2 && body[0].Is("SET") && body[1].Is("NOCOUNT")) body = body.SkipWhile(x => x.Kind != TK.Semi).Skip(1).ToList();
            // Only a function whose body is one RETURN, or a procedure whose body is one SELECT
            // (after an optional leading SET NOCOUNT), is accepted. Anything else raises error
            // 50000, while SQL Server takes multi-statement bodies with variables, control flow
            // and data changes.
            if (procedure ? body.Count == 0 || !body[0].Is("SELECT") : body.Count == 0 || !body[0].Is("RETURN"))
                throw new TsqlException(50000, "This SQL Server stand-in takes functions whose body is a single RETURN, and procedures whose body is a single SELECT.");
            if (!procedure) body.RemoveAt(0);
            if (body.Count == 1 && body[0].Kind == TK.Group && table) body = body[0].Kids;
            var rw = new Rewriter(v =>
            {
                int k = paramNames.IndexOf(v);
                if (k < 0) throw new TsqlException(137, $"Must declare the scalar variable \"@{v}\".");
                return "$" + (k + 1);
            }, s => throw new TsqlException(137, $"Must declare the scalar variable \"@@{s}\"."), ParamTypes);
            string sql = table ? rw.Statement(body) : "SELECT " + rw.Statement(body);
            var tinyints = new List<string>();
            if (table)
            {
                // The column list comes from PostgreSQL's own description of the query.
                using var probe = new NpgsqlCommand(sql, pg);
                for (int k = 0; k < paramTypes.Count; k++)
                {
                    var dbt = DbType(paramTypes[k].Split(" DEFAULT ")[0]);
                    var p = new NpgsqlParameter { Value = DBNull.Value };
                    if (dbt != null) p.NpgsqlDbType = dbt.Value; else p.DataTypeName = "citext";
                    probe.Parameters.Add(p);
                }
                var cols = new List<string>();
                System.Collections.ObjectModel.ReadOnlyCollection<Npgsql.Schema.NpgsqlDbColumn> schema;
                using (var r = probe.ExecuteReader(CommandBehavior.SchemaOnly)) schema = r.GetColumnSchema();
                foreach (var c in schema)
                {
                    cols.Add("\"" + c.ColumnName + "\" " + (c.DataTypeName == "unknown" ? "text" : c.DataTypeName));
                    if (c.DataType == typeof(short) && IsTinyInt(c)) tinyints.Add(c.ColumnName);
                }
                returns = "TABLE(" + string.Join(", ", cols) + ")";
            }
            var signature = paramTypes.Select((t, k) => procedure ? "\"" + paramNames[k] + "\" " + t : t);
            string ddl = $"CREATE OR REPLACE FUNCTION {name}({string.Join(", ", signature)}) RETURNS {returns} LANGUAGE sql STABLE AS $body$ {sql} $body$";
            RunPg(ddl, new List<Variable>(), null);
            // A call casts its arguments to these types (Rewriter.ConvertArguments).
            string key = (nameParts.Count == 1 ? "dbo." : "") + string.Join(".", nameParts);
            var declared = paramTypes.Select(t => t.Split(" DEFAULT ")[0]).ToArray();
            RunPg("INSERT INTO public.function_params(name, types, tinyints) VALUES ($1, $2, $3) ON CONFLICT (name) DO UPDATE SET types = excluded.types, tinyints = excluded.tinyints",
                new List<Variable> { new Variable { Value = key, PgType = NpgsqlDbType.Text }, new Variable { Value = declared, PgType = NpgsqlDbType.Array | NpgsqlDbType.Text },
                    new Variable { Value = tinyints.ToArray(), PgType = NpgsqlDbType.Array | NpgsqlDbType.Text } }, null);
            FunctionParams.GetOrAdd(database, _ => new ConcurrentDictionary<string, string[]>())[key] = declared;
            FunctionTinyInts.GetOrAdd(database, _ => new ConcurrentDictionary<string, string[]>())[key] = tinyints.ToArray();
        }
    }
}
