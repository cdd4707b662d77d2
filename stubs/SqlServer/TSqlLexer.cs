// SQL Server stand-in: splits T-SQL text into tokens and nests them by parentheses, so that the
// rewriter and the batch interpreter can work on whole expressions and clauses.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    enum TK { Ident, QIdent, Str, Num, Bin, Var, SysVar, Op, Comma, Semi, Dot, Raw, Group }

    /// <summary>A token, or (Kind Group) a parenthesised list of nodes.</summary>
    sealed class Node
    {
        public TK Kind;
        public string Text;
        public bool Space;
        public List<Node> Kids;

        public string Up => Kind == TK.Ident ? Text.ToUpperInvariant() : null;
        public bool Is(string word) => Kind == TK.Ident && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string op) => Kind == TK.Op && Text == op;
        public static Node Raw(string text, bool space = true) => new Node { Kind = TK.Raw, Text = text, Space = space };
        public static Node Group(List<Node> kids, bool space = false) => new Node { Kind = TK.Group, Kids = kids, Space = space };
        public override string ToString() => TSql.Emit(new List<Node> { this });
    }

    static class TSql
    {
        public static List<Node> Parse(string sql)
        {
            var toks = Lex(sql);
            int p = 0;
            var top = Nest(toks, ref p);
            // stray closing parentheses are kept as text
            while (p < toks.Count) { top.Add(toks[p]); p++; top.AddRange(Nest(toks, ref p)); }
            return top;
        }

        static List<Node> Nest(List<Node> toks, ref int p)
        {
            var list = new List<Node>();
            while (p < toks.Count)
            {
                var t = toks[p];
                if (t.Kind == TK.Op && t.Text == ")") return list;
                p++;
                if (t.Kind == TK.Op && t.Text == "(")
                {
                    var g = Node.Group(Nest(toks, ref p), t.Space);
                    if (p < toks.Count) p++; // the ')'
                    list.Add(g);
                }
                else list.Add(t);
            }
            return list;
        }

        static bool IdStart(char c) => char.IsLetter(c) || c == '_' || c == '#';
        static bool IdPart(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@';

        public static List<Node> Lex(string s)
        {
            var list = new List<Node>();
            int i = 0;
            bool space = false;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { space = true; i++; continue; }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    space = true; continue;
                }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (s[i] == '/' && i + 1 < s.Length && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < s.Length && s[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    } while (depth > 0 && i < s.Length);
                    space = true; continue;
                }
                var n = new Node { Space = space };
                space = false;
                int start = i;
                // An N prefix is dropped here, so N'abc' gives the same string token as 'abc'. SQL
                // Server instead types N'abc' as nvarchar and 'abc' as varchar.
                if ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'')
                        {
                            if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(s[i++]);
                    }
                    n.Kind = TK.Str; n.Text = sb.ToString();
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == close)
                        {
                            if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(s[i++]);
                    }
                    n.Kind = TK.QIdent; n.Text = sb.ToString();
                }
                else if (c == '0' && i + 1 < s.Length && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < s.Length && Uri.IsHexDigit(s[i])) i++;
                    n.Kind = TK.Bin; n.Text = s.Substring(start + 2, i - start - 2);
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
                    {
                        int j = i + 1;
                        if (j < s.Length && (s[j] == '+' || s[j] == '-')) j++;
                        if (j < s.Length && char.IsDigit(s[j])) { i = j; while (i < s.Length && char.IsDigit(s[i])) i++; }
                    }
                    n.Kind = TK.Num; n.Text = s.Substring(start, i - start);
                }
                else if (c == '@')
                {
                    bool sys = i + 1 < s.Length && s[i + 1] == '@';
                    i += sys ? 2 : 1;
                    while (i < s.Length && IdPart(s[i])) i++;
                    n.Kind = sys ? TK.SysVar : TK.Var;
                    n.Text = s.Substring(start + (sys ? 2 : 1), i - start - (sys ? 2 : 1));
                }
                else if (IdStart(c))
                {
                    while (i < s.Length && IdPart(s[i])) i++;
                    n.Kind = TK.Ident; n.Text = s.Substring(start, i - start);
                }
                else if (c == ',') { n.Kind = TK.Comma; n.Text = ","; i++; }
                else if (c == ';') { n.Kind = TK.Semi; n.Text = ";"; i++; }
                else if (c == '.') { n.Kind = TK.Dot; n.Text = "."; i++; }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    n.Kind = TK.Op;
                    if (two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "!<" || two == "!>"
                        || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "::")
                    { n.Text = two; i += 2; }
                    else { n.Text = c.ToString(); i++; }
                }
                list.Add(n);
            }
            return list;
        }

        /// <summary>Writes nodes back as text (PostgreSQL spelling for strings and binary).</summary>
        public static string Emit(List<Node> nodes)
        {
            var sb = new StringBuilder();
            Emit(nodes, sb);
            return sb.ToString().Trim();
        }

        static void Emit(List<Node> nodes, StringBuilder sb)
        {
            foreach (var n in nodes)
            {
                if (n.Space && sb.Length > 0 && sb[sb.Length - 1] != ' ') sb.Append(' ');
                switch (n.Kind)
                {
                    case TK.Group: sb.Append('('); Emit(n.Kids, sb); sb.Append(')'); break;
                    case TK.Str: sb.Append('\'').Append(n.Text.Replace("'", "''")).Append('\''); break;
                    case TK.QIdent: sb.Append('"').Append(n.Text.Replace("\"", "\"\"")).Append('"'); break;
                    case TK.Bin: sb.Append("'\\x").Append(n.Text).Append("'::bytea"); break;
                    case TK.Var: sb.Append('@').Append(n.Text); break;
                    case TK.SysVar: sb.Append("@@").Append(n.Text); break;
                    default:
                        // keep words apart even where the source had no space
                        if (sb.Length > 0 && (n.Kind == TK.Ident || n.Kind == TK.Num || n.Kind == TK.Raw) && IsWordChar(sb[sb.Length - 1])
                            && n.Text.Length > 0 && IsWordChar(n.Text[0]))
                            sb.Append(' ');
                        sb.Append(n.Text);
                        break;
                }
            }
        }

        static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '"' || c == '$';

        /// <summary>Splits a node list at top-level commas.</summary>
        public static List<List<Node>> SplitCommas(List<Node> nodes)
        {
            var parts = new List<List<Node>> { new List<Node>() };
            foreach (var n in nodes)
            {
                if (n.Kind == TK.Comma) parts.Add(new List<Node>());
                else parts[parts.Count - 1].Add(n);
            }
            return parts;
        }

        public static List<Node> JoinCommas(List<List<Node>> parts)
        {
            var list = new List<Node>();
            for (int i = 0; i < parts.Count; i++)
            {
                if (i > 0) list.Add(new Node { Kind = TK.Comma, Text = "," });
                list.AddRange(parts[i]);
            }
            return list;
        }
    }
}
