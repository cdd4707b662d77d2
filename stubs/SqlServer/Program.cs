// SQL Server stand-in. Stands in for Microsoft SQL Server, which cannot run here: a small TDS server
// on 127.0.0.1 that Mono's SqlClient logs in to, and that hands every statement, rewritten from
// T-SQL, to PostgreSQL through Npgsql. All answers come from PostgreSQL.
//
//   SqlServerStandIn [--port 1433] [--postgres "Host=127.0.0.1;Port=54330"] [--verbose]
//       serves TDS; the login's database, user and password are used for PostgreSQL
//   SqlServerStandIn --apply schema.sql --database DB --user U --password P [--postgres ...]
//       runs a T-SQL script (batches split by GO) through the same rewriting
//
// Settings may also come from the environment: SQLSERVER_STANDIN_PORT, SQLSERVER_STANDIN_POSTGRES.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    sealed class Options
    {
        public int Port = 1433;
        public string PostgreSql = "Host=127.0.0.1;Port=5432";
        public string DefaultDatabase = "postgres";
        public string Apply, User, Password;

        public static Options Parse(string[] args)
        {
            var o = new Options();
            string env = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_PORT");
            if (!string.IsNullOrEmpty(env)) o.Port = int.Parse(env);
            env = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_POSTGRES");
            if (!string.IsNullOrEmpty(env)) o.PostgreSql = env;
            for (int i = 0; i < args.Length; i++)
            {
                string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + args[i]);
                switch (args[i])
                {
                    case "--port": o.Port = int.Parse(Next()); break;
                    case "--postgres": o.PostgreSql = Next(); break;
                    case "--database": o.DefaultDatabase = Next(); break;
                    case "--apply": o.Apply = Next(); break;
                    case "--user": o.User = Next(); break;
                    case "--password": o.Password = Next(); break;
                    case "--verbose": SqlSession.Verbose = true; break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            return o;
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var o = Options.Parse(args);
            if (o.Apply != null) return Apply(o);
            var listener = new TcpListener(IPAddress.Loopback, o.Port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{o.Port}, PostgreSQL at {o.PostgreSql}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => new TdsConnection(client, o).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>Runs a T-SQL script, batch by batch, through the session's rewriting.</summary>
        static int Apply(Options o)
        {
            string text = File.ReadAllText(o.Apply);
            var batches = Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            using var s = SqlSession.Open(o, o.DefaultDatabase, o.User, o.Password);
            int n = 0;
            foreach (var b in batches)
            {
                n++;
                if (string.IsNullOrWhiteSpace(b)) continue;
                s.Batch(b, null, new TdsWriter(), false);
                if (s.LastError != null)
                {
                    Console.Error.WriteLine($"{o.Apply}: batch {n}: {s.LastError}\n{b.Trim()}");
                    return 1;
                }
            }
            Console.WriteLine($"{o.Apply}: {n} batches applied to {o.DefaultDatabase}");
            return 0;
        }
    }
}
