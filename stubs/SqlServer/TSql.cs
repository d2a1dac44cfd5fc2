// T-SQL text handling for the SQL Server stand-in: a small tokenizer, a statement splitter and the
// rewrites of the few T-SQL forms MariaDB (sql_mode=MSSQL) does not take.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace KeyCab.SqlServerStandIn
{
    enum TK { Ws, Word, Ident, Str, Var, Num, Punct }

    sealed class Token
    {
        public TK Kind;
        public string Text;
        public Token(TK k, string t) { Kind = k; Text = t; }
        public string Upper => Text.ToUpperInvariant();
        public bool Is(string word) => Kind == TK.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool IsP(string p) => Kind == TK.Punct && Text == p;
        /// <summary>Identifier without brackets/quotes.</summary>
        public string Name
        {
            get
            {
                if (Kind != TK.Ident) return Text;
                var inner = Text.Substring(1, Text.Length - 2);
                return Text[0] == '[' ? inner.Replace("]]", "]") : inner;
            }
        }
        public override string ToString() => Text;
    }

    /// <summary>A procedure call parsed from EXEC text.</summary>
    sealed class ExecCall
    {
        public string ReturnVar;               // @RETURN_VALUE in "EXEC @RETURN_VALUE = P ..."
        public string Schema, Name;
        public List<ExecArg> Args = new List<ExecArg>();
    }

    sealed class ExecArg
    {
        public string Name;      // without '@', null if positional
        public string Expr;      // SQL text of the value (already rewritten), e.g. "@p0", "'x'", "5"
        public bool Output;
        public string Var => Expr != null && Expr.StartsWith("@") && !Expr.StartsWith("@@") ? Expr : null;
    }

    static class TSql
    {
        public static List<Token> Tokenize(string s)
        {
            var r = new List<Token>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int st = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    r.Add(new Token(TK.Ws, s.Substring(st, i - st)));
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    r.Add(new Token(TK.Ws, " "));
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (i + 1 < n && s[i] == '/' && s[i + 1] == '*') { depth++; i += 2; }
                        else if (i + 1 < n && s[i] == '*' && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    r.Add(new Token(TK.Ws, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    i++;
                    var sb = new StringBuilder();
                    while (i < n)
                    {
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    // T-SQL literal -> MariaDB literal: backslash is not an escape in T-SQL.
                    r.Add(new Token(TK.Str, "'" + sb.ToString().Replace("\\", "\\\\").Replace("'", "''") + "'"));
                }
                else if (c == '[')
                {
                    i++;
                    while (i < n) { if (s[i] == ']') { if (i + 1 < n && s[i + 1] == ']') { i += 2; continue; } i++; break; } i++; }
                    r.Add(new Token(TK.Ident, s.Substring(st, i - st)));
                }
                else if (c == '"' || c == '`')
                {
                    i++;
                    while (i < n && s[i] != c) i++;
                    i++;
                    r.Add(new Token(TK.Ident, s.Substring(st, Math.Min(i, n) - st)));
                }
                else if (c == '@')
                {
                    i++;
                    if (i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    r.Add(new Token(TK.Var, s.Substring(st, i - st)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == '+' || s[i] == '-') && (s[i - 1] == 'e' || s[i - 1] == 'E') && !s.Substring(st, i - st).StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    { i++; while (i < n && char.IsDigit(s[i])) i++; }
                    r.Add(new Token(TK.Num, s.Substring(st, i - st)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                    r.Add(new Token(TK.Word, s.Substring(st, i - st)));
                }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : null;
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "::") { r.Add(new Token(TK.Punct, two)); i += 2; }
                    else { r.Add(new Token(TK.Punct, c.ToString())); i++; }
                }
            }
            return r;
        }

        public static string Join(IEnumerable<Token> ts) => string.Concat(ts.Select(t => t.Text));
        static bool Sig(Token t) => t.Kind != TK.Ws;

        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "SELECT", "INSERT", "UPDATE", "DELETE", "EXEC", "EXECUTE", "DECLARE", "SET", "IF", "BEGIN", "COMMIT", "ROLLBACK",
          "SAVE", "PRINT", "RETURN", "TRUNCATE", "MERGE", "CALL", "USE", "RAISERROR", "WHILE" };

        /// <summary>Splits a T-SQL batch into statements: on ';' and before a statement keyword that cannot continue the current one.</summary>
        public static List<List<Token>> Split(List<Token> toks)
        {
            var res = new List<List<Token>>();
            var cur = new List<Token>();
            int depth = 0;
            string first = null; Token prev = null; bool hasValues = false, selectSeen = false, inBlock = false;
            void Flush()
            {
                if (cur.Any(Sig)) res.Add(cur);
                cur = new List<Token>(); first = null; prev = null; hasValues = false; selectSeen = false;
            }
            foreach (var t in toks)
            {
                if (t.IsP("(")) depth++;
                else if (t.IsP(")")) depth--;
                if (depth == 0 && t.IsP(";") && !inBlock) { Flush(); continue; }
                if (depth == 0 && t.Kind == TK.Word && first != null && Starters.Contains(t.Text) && !inBlock)
                {
                    string w = t.Upper, p = prev?.Kind == TK.Word ? prev.Upper : prev?.Text;
                    bool split;
                    switch (w)
                    {
                        case "SELECT":
                            split = !(p == "UNION" || p == "ALL" || p == "EXCEPT" || p == "INTERSECT" || p == "(")
                                && !(first == "INSERT" && !hasValues) && !(first == "WITH" && !selectSeen)
                                && !(first == "CREATE" || first == "ALTER" || first == "DECLARE" && p == "FOR");
                            break;
                        case "UPDATE":
                            split = !(p == "ON" || p == "FOR" || p == "KEY" || p == "OF");
                            break;
                        case "SET":
                            split = !(first == "UPDATE" || first == "INSERT" || first == "ALTER" || first == "CREATE" || p == "CHARACTER" || p == "ON" || p == "SET");
                            break;
                        case "DELETE": case "INSERT":
                            split = !(p == "ON" || p == "FOR" || p == "OF" || p == "INSTEAD");
                            break;
                        case "IF":
                            split = !(p == "EXISTS" || p == "NOT");
                            break;
                        default:
                            split = !(first == "CREATE" || first == "ALTER");
                            break;
                    }
                    if (split) Flush();
                }
                cur.Add(t);
                if (Sig(t))
                {
                    if (first == null) first = t.Kind == TK.Word ? t.Upper : t.Text;
                    if (depth == 0 && t.Is("VALUES")) hasValues = true;
                    if (depth == 0 && t.Is("SELECT")) selectSeen = true;
                    prev = t;
                }
            }
            Flush();
            return res;
        }

        public static List<Token> SigTokens(List<Token> st) => st.Where(Sig).ToList();

        // ---------------- expression rewrites ----------------
        static readonly Dictionary<string, string> Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["GETDATE"] = "NOW", ["GETUTCDATE"] = "UTC_TIMESTAMP", ["SYSDATETIME"] = "NOW", ["ISNULL"] = "IFNULL",
            ["SCOPE_IDENTITY"] = "LAST_INSERT_ID", ["NEWID"] = "UUID", ["LEN"] = "CHAR_LENGTH",
        };

        public const string DbNameVar = "@__kc_db_name";

        static readonly HashSet<string> TableHints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "NOLOCK", "READUNCOMMITTED", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "PAGLOCK", "TABLOCK", "TABLOCKX", "READPAST", "XLOCK", "READCOMMITTED", "SERIALIZABLE", "REPEATABLEREAD", "NOWAIT" };

        /// <summary>Rewrites one statement's tokens into MariaDB text.</summary>
        /// <param name="typeHints">filled with result column alias -> T-SQL type for CONVERT(type, ..) AS alias and COUNT(..) AS alias</param>
        public static string Rewrite(List<Token> st, Dictionary<string, string> typeHints = null)
        {
            var t = new List<Token>(st);
            RewriteInPlace(t, typeHints);
            return Join(t).Trim();
        }

        static int NextSig(List<Token> t, int i) { i++; while (i < t.Count && !Sig(t[i])) i++; return i; }

        static int MatchParen(List<Token> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsP("(")) d++;
                else if (t[i].IsP(")")) { d--; if (d == 0) return i; }
            }
            return t.Count - 1;
        }

        static void RewriteInPlace(List<Token> t, Dictionary<string, string> hints = null)
        {
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                if (k.Kind == TK.Ident && k.Text[0] == '[') t[i] = new Token(TK.Ident, "`" + k.Name.Replace("`", "``") + "`");
                else if (k.Kind == TK.Var && k.Text.StartsWith("@@"))
                {
                    switch (k.Upper)
                    {
                        case "@@IDENTITY": t[i] = new Token(TK.Word, "LAST_INSERT_ID()"); break;
                        case "@@ROWCOUNT": t[i] = new Token(TK.Word, "ROW_COUNT()"); break;
                        case "@@SPID": t[i] = new Token(TK.Word, "CONNECTION_ID()"); break;
                        case "@@TRANCOUNT": t[i] = new Token(TK.Word, "@@in_transaction"); break;
                    }
                }
                else if (k.Kind == TK.Word)
                {
                    int j = NextSig(t, i);
                    bool call = j < t.Count && t[j].IsP("(");
                    if (call && Functions.TryGetValue(k.Text, out var f)) t[i] = new Token(TK.Word, f);
                    else if (call && (k.Is("CONVERT") || k.Is("TRY_CONVERT"))) RewriteConvert(t, i, j, hints);
                    else if (call && k.Is("CAST")) RewriteCastType(t, j, hints);
                    else if (call && k.Is("DB_NAME") && MatchParen(t, j) == NextSig(t, j))
                    {
                        // DB_NAME() -> the database the client logged into, bound by the session
                        t.RemoveRange(i, MatchParen(t, j) - i + 1);
                        t.Insert(i, new Token(TK.Var, DbNameVar));
                    }
                    else if (call && (k.Is("COUNT") || k.Is("COUNT_BIG")))
                    {
                        // T-SQL COUNT is int, COUNT_BIG bigint; MariaDB's COUNT is BIGINT
                        Hint(t, MatchParen(t, j), hints, k.Is("COUNT") ? "int" : "bigint");
                        t[i] = new Token(TK.Word, "COUNT");
                    }
                    else if (k.Is("WITH") && call)
                    {
                        int close = MatchParen(t, j);
                        var inner = t.GetRange(j + 1, close - j - 1).Where(Sig).ToList();
                        if (inner.Count > 0 && inner.All(x => x.IsP(",") || x.Kind == TK.Word && TableHints.Contains(x.Text)))
                        { t.RemoveRange(i, close - i + 1); t.Insert(i, new Token(TK.Ws, " ")); }
                    }
                }
            }
            RewriteTop(t);
        }

        // CONVERT(type, expr [, style]) -> CAST(expr AS type)
        /// <summary>Records the alias following position 'last' (AS alias / [alias]) with the given T-SQL type.</summary>
        static void Hint(List<Token> t, int last, Dictionary<string, string> hints, string type)
        {
            if (hints == null) return;
            int a = NextSig(t, last);
            if (a < t.Count && t[a].Is("AS")) a = NextSig(t, a);
            if (a < t.Count && (t[a].Kind == TK.Ident || t[a].Kind == TK.Word && !t[a].Is("FROM") && !t[a].Is("WHERE")))
                hints[t[a].Name] = type;
        }

        static void RewriteConvert(List<Token> t, int kw, int open, Dictionary<string, string> hints)
        {
            int close = MatchParen(t, open);
            var args = new List<List<Token>>();
            var cur = new List<Token>();
            int d = 0;
            for (int i = open + 1; i < close; i++)
            {
                if (t[i].IsP("(")) d++; else if (t[i].IsP(")")) d--;
                if (d == 0 && t[i].IsP(",")) { args.Add(cur); cur = new List<Token>(); continue; }
                cur.Add(t[i]);
            }
            args.Add(cur);
            if (args.Count < 2) return;
            string type = MapCastType(Join(args[0]).Trim());
            var expr = new List<Token>(args[1]);
            RewriteInPlace(expr);
            var repl = new List<Token> { new Token(TK.Word, "CAST"), new Token(TK.Punct, "(") };
            repl.AddRange(expr);
            repl.Add(new Token(TK.Word, " AS " + type));
            repl.Add(new Token(TK.Punct, ")"));
            t.RemoveRange(kw, close - kw + 1);
            t.InsertRange(kw, repl);
            Hint(t, kw + repl.Count - 1, hints, Join(args[0]).Trim().Replace("[", "").Replace("]", ""));
        }

        // CAST(expr AS t-sql type) -> CAST(expr AS the MariaDB type), e.g. bit -> SIGNED
        static void RewriteCastType(List<Token> t, int open, Dictionary<string, string> hints)
        {
            int close = MatchParen(t, open), d = 0, asAt = -1;
            for (int i = open + 1; i < close; i++)
            {
                if (t[i].IsP("(")) d++; else if (t[i].IsP(")")) d--;
                else if (d == 0 && t[i].Is("AS")) asAt = i;
            }
            if (asAt < 0) return;
            string type = Join(t.GetRange(asAt + 1, close - asAt - 1)).Trim();
            t.RemoveRange(asAt + 1, close - asAt - 1);
            t.Insert(asAt + 1, new Token(TK.Word, " " + MapCastType(type)));
            Hint(t, MatchParen(t, open), hints, type.Replace("[", "").Replace("]", ""));
        }

        public static string MapCastType(string tsqlType)
        {
            var s = tsqlType.Replace("[", "").Replace("]", "").Trim();
            string baseName = s, args = "";
            int p = s.IndexOf('(');
            if (p >= 0) { baseName = s.Substring(0, p).Trim(); args = s.Substring(p); }
            bool max = args.IndexOf("max", StringComparison.OrdinalIgnoreCase) >= 0;
            switch (baseName.ToLowerInvariant())
            {
                case "int": case "integer": case "bigint": case "smallint": case "tinyint": case "bit": return "SIGNED";
                case "decimal": case "numeric": return "DECIMAL" + (args.Length > 0 ? args : "(18,0)");
                case "money": return "DECIMAL(19,4)";
                case "smallmoney": return "DECIMAL(10,4)";
                case "float": case "real": return "DOUBLE";
                case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext": case "sysname": case "xml":
                    return "CHAR" + (args.Length > 0 && !max ? args : "");
                case "uniqueidentifier": return "CHAR(36)";
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion":
                    return "BINARY" + (args.Length > 0 && !max ? args : "");
                case "datetime": case "smalldatetime": return "DATETIME(3)";
                case "datetime2": return "DATETIME(6)";
                case "datetimeoffset": return "DATETIME(6)";
                case "date": return "DATE";
                case "time": return "TIME(6)";
                default: return s;
            }
        }

        // SELECT [DISTINCT] TOP (n) ... -> SELECT [DISTINCT] ... LIMIT n (also UPDATE/DELETE TOP)
        static void RewriteTop(List<Token> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!(t[i].Is("SELECT") || t[i].Is("UPDATE") || t[i].Is("DELETE"))) continue;
                int j = NextSig(t, i);
                if (j < t.Count && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) j = NextSig(t, j);
                if (j >= t.Count || !t[j].Is("TOP")) continue;
                int a = NextSig(t, j), b;
                string n;
                if (a >= t.Count) continue;
                if (t[a].IsP("(")) { b = MatchParen(t, a); n = Join(t.GetRange(a + 1, b - a - 1)).Trim(); }
                else { b = a; n = t[a].Text; }
                int after = NextSig(t, b);
                if (after < t.Count && (t[after].Is("PERCENT") || t[after].Is("WITH"))) continue;
                // end of this statement level
                int d = 0, end = t.Count;
                for (int k = b + 1; k < t.Count; k++)
                {
                    if (t[k].IsP("(")) d++;
                    else if (t[k].IsP(")")) { if (d == 0) { end = k; break; } d--; }
                    else if (d == 0 && t[k].IsP(";")) { end = k; break; }
                }
                t.Insert(end, new Token(TK.Word, " LIMIT " + n + " "));
                t.RemoveRange(j, b - j + 1);
                // MariaDB takes no LIMIT in an IN/ANY/ALL/SOME subquery: wrap it in a derived table
                int op = i - 1; while (op >= 0 && !Sig(t[op])) op--;
                int kw = op - 1; while (kw >= 0 && !Sig(t[kw])) kw--;
                if (op >= 0 && kw >= 0 && t[op].IsP("(") && (t[kw].Is("IN") || t[kw].Is("ANY") || t[kw].Is("ALL") || t[kw].Is("SOME")))
                {
                    int close = MatchParen(t, op);
                    t.Insert(close, new Token(TK.Word, ") AS `__kc_in`"));
                    t.Insert(op + 1, new Token(TK.Word, "SELECT * FROM ("));
                }
            }
        }

        // ---------------- EXEC ----------------
        /// <summary>Parses "EXEC[UTE] [@rv =] [schema.]proc [@a =] expr [OUTPUT], ...".</summary>
        public static ExecCall ParseExec(List<Token> st)
        {
            var t = SigTokens(st);
            if (t.Count < 2 || !(t[0].Is("EXEC") || t[0].Is("EXECUTE"))) return null;
            int i = 1;
            var call = new ExecCall();
            if (t[i].Kind == TK.Var && i + 1 < t.Count && t[i + 1].IsP("=")) { call.ReturnVar = t[i].Text; i += 2; }
            var parts = new List<string>();
            while (i < t.Count && (t[i].Kind == TK.Word || t[i].Kind == TK.Ident))
            {
                parts.Add(t[i].Name); i++;
                if (i < t.Count && t[i].IsP(".")) { i++; continue; }
                break;
            }
            if (parts.Count == 0) return null;      // EXEC (@sql) or EXEC @procvar: not supported
            call.Name = parts[parts.Count - 1];
            call.Schema = parts.Count >= 2 ? parts[parts.Count - 2] : null;
            while (i < t.Count)
            {
                var arg = new ExecArg();
                if (t[i].Kind == TK.Var && i + 1 < t.Count && t[i + 1].IsP("=")) { arg.Name = t[i].Text.TrimStart('@'); i += 2; }
                var expr = new List<Token>();
                int d = 0;
                while (i < t.Count)
                {
                    if (t[i].IsP("(")) d++; else if (t[i].IsP(")")) d--;
                    if (d == 0 && t[i].IsP(",")) break;
                    if (d == 0 && (t[i].Is("OUTPUT") || t[i].Is("OUT"))) { arg.Output = true; i++; continue; }
                    expr.Add(t[i]); i++;
                }
                if (i < t.Count && t[i].IsP(",")) i++;
                var spaced = new List<Token>();
                foreach (var x in expr) { if (spaced.Count > 0) spaced.Add(new Token(TK.Ws, " ")); spaced.Add(x); }
                if (spaced.Count > 0 && spaced[0].Is("DEFAULT")) spaced.Clear();
                arg.Expr = spaced.Count == 0 ? null : Rewrite(spaced);
                call.Args.Add(arg);
            }
            return call;
        }

        /// <summary>Splits "a.b.c" / "[dbo].[P]" into schema and name.</summary>
        public static (string schema, string name) SplitName(string full)
        {
            var t = Tokenize(full).Where(x => x.Kind == TK.Word || x.Kind == TK.Ident).Select(x => x.Name).ToList();
            if (t.Count == 0) return (null, full);
            return (t.Count >= 2 ? t[t.Count - 2] : null, t[t.Count - 1]);
        }
    }
}
