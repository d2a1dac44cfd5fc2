// One client connection of the SQL Server stand-in: login, requests, and their execution on MariaDB.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace KeyCab.SqlServerStandIn
{
    sealed class RpcParam
    {
        public string Name;          // with '@', may be empty
        public bool Output;
        public TdsType Type;
        public object Value;
        public bool Assigned;        // Value set by execution (output)
    }

    sealed class ProcParam
    {
        public string Name;          // MariaDB name, e.g. p_gid
        public string Mode;          // IN, OUT, INOUT
    }

    sealed class Session
    {
        static int _nextSpid = 51;
        static readonly ConcurrentDictionary<string, List<ProcParam>> ProcCache = new ConcurrentDictionary<string, List<ProcParam>>(StringComparer.OrdinalIgnoreCase);

        readonly TcpClient _client;
        readonly Config _cfg;
        readonly TdsStream _w;
        readonly int _spid = System.Threading.Interlocked.Increment(ref _nextSpid);
        MySqlConnection _db;
        uint _tdsVersion;
        string _database = "master";
        bool _noCount;
        long _txId;
        int _txDepth;
        readonly Dictionary<int, (string sql, string defs)> _prepared = new Dictionary<int, (string, string)>();
        int _nextHandle = 1;

        // pending DONE: written when we know whether more follows
        bool _hasPending; byte _pTok; ushort _pStatus, _pCmd; long _pCount;
        bool _anyError;

        public Session(TcpClient c, Config cfg)
        {
            _client = c; _cfg = cfg;
            _w = new TdsStream(c.GetStream());
        }

        void Log(string s) => Program.Log($"[{_spid}] {s}");

        public void Run()
        {
            try
            {
                using (_client)
                {
                    _client.NoDelay = true;
                    if (!Login()) return;
                    while (true)
                    {
                        var m = _w.ReadMessage();
                        if (m == null) break;
                        if ((m.Status & 0x18) != 0) ResetConnection();
                        switch (m.Type)
                        {
                            case PacketType.SqlBatch: OnBatch(m); break;
                            case PacketType.Rpc: OnRpc(m); break;
                            case PacketType.TransactionManager: OnTm(m); break;
                            case PacketType.Attention:
                                _w.Begin(); _w.Done(Tok.Done, Tok.DoneAttn, 0, 0); _w.End();
                                break;
                            default:
                                Log($"unexpected packet type {m.Type}");
                                _w.Begin(); _w.Message(Tok.Error, 40000, 1, 16, $"Packet type {m.Type} is not supported by the SQL Server stand-in", _cfg.ServerName, "", 1);
                                _w.Done(Tok.Done, Tok.DoneError, 0, 0); _w.End();
                                break;
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Log("connection failed: " + e); }
            finally
            {
                try { _db?.Dispose(); } catch { }
            }
        }

        void ResetConnection()
        {
            _noCount = false;
            if (_txDepth > 0) { try { Exec("ROLLBACK"); } catch { } _txDepth = 0; }
        }

        // ======================= login =======================
        /// <summary>LOGIN7's password: each byte of its UTF-16 text has its nibbles swapped and is XORed with 0xA5.</summary>
        static string LoginPassword(byte[] d)
        {
            int off = BitConverter.ToUInt16(d, 44), len = BitConverter.ToUInt16(d, 46) * 2;
            if (off + len > d.Length) return "";
            var b = new byte[len];
            for (int i = 0; i < len; i++) { int x = d[off + i] ^ 0xA5; b[i] = (byte)(((x << 4) | (x >> 4)) & 0xFF); }
            return Encoding.Unicode.GetString(b);
        }

        bool LoginFailed(int number, string message)
        {
            Log(message);
            _w.Begin(); _w.Message(Tok.Error, number, 1, 14, message, _cfg.ServerName, "", 1);
            _w.Done(Tok.Done, Tok.DoneError, 0, 0); _w.End();
            return false;
        }

        bool Login()
        {
            var m = _w.ReadMessage();
            if (m == null) return false;
            if (m.Type == PacketType.PreLogin)
            {
                PreLogin(m);
                m = _w.ReadMessage();
                if (m == null) return false;
            }
            if (m.Type != PacketType.Login7) { Log($"expected LOGIN7, got packet type {m.Type}"); return false; }

            var d = m.Data;
            _tdsVersion = BitConverter.ToUInt32(d, 4);
            int packetSize = BitConverter.ToInt32(d, 8);
            byte flags2 = d[25];
            string Field(int at) { int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2); return len == 0 || off + len * 2 > d.Length ? "" : Encoding.Unicode.GetString(d, off, len * 2); }
            string host = Field(36), user = Field(40), app = Field(48), server = Field(52), lib = Field(60), db = Field(68);
            int sspiLen = BitConverter.ToUInt16(d, 80);
            bool integrated = (flags2 & 0x80) != 0;
            Log($"LOGIN7 tds=0x{_tdsVersion:X8} packet={packetSize} host={host} user={user} app={app} server={server} lib={lib} db={db} integrated={integrated} sspi={sspiLen}");

            // SQL logins only (Config.Logins); Windows authentication is refused as by a server in SQL Server authentication mode
            string password;
            if (integrated)
                return LoginFailed(18452, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.");
            if (!_cfg.Logins.TryGetValue(user, out password) || password != LoginPassword(d))
                return LoginFailed(18456, $"Login failed for user '{user}'.");

            try
            {
                _db = new MySqlConnection(_cfg.MariaDbConnectionString);
                _db.Open();
            }
            catch (Exception e)
            {
                return LoginFailed(18456, "Login failed: the SQL Server stand-in cannot reach MariaDB: " + e.Message);
            }

            if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
            _database = string.IsNullOrEmpty(db) ? "master" : db;
            _w.Begin();
            _w.EnvChange(1, _database, "master");
            _w.Message(Tok.Info, 5701, 2, 0, $"Changed database context to '{_database}'.", _cfg.ServerName, "", 1);
            _w.EnvChangeBytes(7, TdsType.DefaultCollation, null);
            _w.EnvChange(2, "us_english", "");
            // LOGINACK
            var prog = Encoding.Unicode.GetBytes("Microsoft SQL Server");
            uint ackVersion = _tdsVersion >= 0x74000004 ? 0x74000004u : _tdsVersion >= 0x730B0003 ? 0x730B0003u
                : _tdsVersion >= 0x730A0003 ? 0x730A0003u : _tdsVersion >= 0x72090002 ? 0x72090002u : _tdsVersion >= 0x71000001 ? 0x71000001u : 0x07000000u;
            _w.Byte(Tok.LoginAck); _w.UShort(1 + 4 + 1 + prog.Length + 4);
            _w.Byte(1);
            _w.Byte((byte)(ackVersion >> 24)); _w.Byte((byte)(ackVersion >> 16)); _w.Byte((byte)(ackVersion >> 8)); _w.Byte((byte)ackVersion);
            _w.Byte((byte)(prog.Length / 2)); _w.Bytes(prog);
            _w.Byte(15); _w.Byte(0); _w.Byte(0x07); _w.Byte(0xD0); // 15.0.2000
            _w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), _w.PacketSize.ToString(CultureInfo.InvariantCulture));
            _w.Done(Tok.Done, 0, 0, 0);
            _w.End();
            _w.PacketSize = packetSize;
            return true;
        }

        internal TdsStream Writer => _w;
        internal Config Cfg => _cfg;

        void PreLogin(TdsMessage m)
        {
            // log what the client asked (encryption option)
            var d = m.Data; int i = 0; byte enc = 0xFF;
            while (i < d.Length && d[i] != 0xFF)
            {
                int off = (d[i + 1] << 8) | d[i + 2];
                if (d[i] == 1 && off < d.Length) enc = d[off];
                i += 5;
            }
            Log($"PRELOGIN encryption={enc}");
            if (enc == 1 || enc == 3) Log("client requires encryption; the stand-in does not do TLS (use Encrypt=false)");
            var opts = new List<(byte, byte[])>
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), // version 15.0.2000
                (1, new byte[] { 2 }),                       // ENCRYPT_NOT_SUP
                (2, new byte[] { 0 }),                       // instance OK
                (3, new byte[0]),
                (4, new byte[] { 0 }),                       // MARS off
            };
            _w.Begin();
            int pos = opts.Count * 5 + 1;
            foreach (var (tok, data) in opts)
            {
                _w.Byte(tok); _w.Byte((byte)(pos >> 8)); _w.Byte((byte)pos); _w.Byte((byte)(data.Length >> 8)); _w.Byte((byte)data.Length);
                pos += data.Length;
            }
            _w.Byte(0xFF);
            foreach (var (_, data) in opts) _w.Bytes(data);
            _w.End();
        }

        // ======================= DONE bookkeeping =======================
        void FlushPending(bool more)
        {
            if (!_hasPending) return;
            _hasPending = false;
            _w.Done(_pTok, (ushort)(_pStatus | (more ? Tok.DoneMore : 0) | (_txDepth > 0 ? Tok.DoneInXact : 0)), _pCmd, _pCount);
        }

        void Pending(byte tok, ushort status, ushort cmd, long count)
        {
            FlushPending(true);
            _hasPending = true; _pTok = tok; _pStatus = status; _pCmd = cmd; _pCount = count;
        }

        void Token() => FlushPending(true);  // call before writing any other token

        void SendError(Exception e, bool inProc)
        {
            int number = 50000; byte state = 1; string msg = e.Message;
            if (e is SqlServerError se) number = se.Number;
            if (e is MySqlException me)
            {
                number = MapErrorNumber(me.Number);
                state = (byte)Math.Min(255, Math.Max(1, me.Number % 256));
                msg = me.Message;
            }
            Log($"error {number}: {msg}");
            Token();
            _w.Message(Tok.Error, number, state, 16, msg, _cfg.ServerName, "", 1);
            Pending(inProc ? Tok.DoneInProc : Tok.Done, Tok.DoneError, 0, 0);
            _anyError = true;
        }

        static int MapErrorNumber(int my)
        {
            switch (my)
            {
                case 1062: case 1586: return 2627;   // duplicate key
                case 1451: case 1452: case 1216: case 1217: return 547; // foreign key
                case 1146: return 208;               // invalid object name
                case 1054: return 207;               // invalid column name
                case 1305: return 2812;              // procedure not found
                case 1213: return 1205;              // deadlock
                case 1205: return 1222;              // lock timeout
                case 1048: return 515;               // cannot insert NULL
                case 1064: return 102;               // syntax error
                case 1644: return 50000;             // SIGNAL (RAISERROR)
                case 1406: return 8152;              // data too long
                default: return my;
            }
        }

        // ======================= SQL batch =======================
        void OnBatch(TdsMessage m)
        {
            if (_tdsVersion >= 0x72000000) m.SkipAllHeaders();
            var sql = m.Ucs2((m.Data.Length - m.Pos) / 2);
            if (_cfg.Verbose) Log("BATCH " + sql);
            _w.Begin();
            _anyError = false;
            try { RunSql(sql, null, false); }
            catch (Exception e) { SendError(e, false); }
            if (!_hasPending) Pending(Tok.Done, 0, 0, 0);
            FlushPending(false);
            _w.End();
        }

        /// <summary>Runs T-SQL text statement by statement. rpcParams: bound parameters (sp_executesql), may be null.</summary>
        void RunSql(string sql, List<RpcParam> rpcParams, bool inProc)
        {
            var statements = TSql.Split(TSql.Tokenize(sql));
            foreach (var st in statements)
            {
                RunStatement(st, rpcParams, inProc);
                if (_anyError) return;
            }
        }

        static readonly HashSet<string> SetOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "TEXTSIZE", "ANSI_NULLS", "ANSI_WARNINGS", "ANSI_PADDING", "ANSI_NULL_DFLT_ON", "ANSI_NULL_DFLT_OFF", "ANSI_DEFAULTS",
            "CONCAT_NULL_YIELDS_NULL", "QUOTED_IDENTIFIER", "ARITHABORT", "ARITHIGNORE", "IMPLICIT_TRANSACTIONS",
            "CURSOR_CLOSE_ON_COMMIT", "XACT_ABORT", "DATEFORMAT", "DATEFIRST", "LANGUAGE", "DEADLOCK_PRIORITY", "LOCK_TIMEOUT",
            "NUMERIC_ROUNDABORT", "ROWCOUNT", "FMTONLY", "NO_BROWSETABLE", "STATISTICS", "SHOWPLAN_ALL", "SHOWPLAN_TEXT",
            "SHOWPLAN_XML", "FORCEPLAN", "PARSEONLY", "NOEXEC", "CONTEXT_INFO", "QUERY_GOVERNOR_COST_LIMIT", "IDENTITY_INSERT",
        };

        void RunStatement(List<Token> st, List<RpcParam> rpcParams, bool inProc)
        {
            var sig = TSql.SigTokens(st);
            if (sig.Count == 0) return;
            var w0 = sig[0];
            string w1 = sig.Count > 1 ? sig[1].Upper : "";
            try
            {
                if (w0.Is("SET") && sig.Count > 1 && sig[1].Kind == TK.Word)
                {
                    if (sig[1].Is("NOCOUNT")) { _noCount = sig.Count > 2 && sig[2].Is("ON"); return; }
                    if (sig[1].Is("TRANSACTION"))
                    {
                        var text = TSql.Join(st).Trim();
                        text = Regex.Replace(text, @"^\s*SET\s+TRANSACTION", "SET SESSION TRANSACTION", RegexOptions.IgnoreCase);
                        text = Regex.Replace(text, @"\bSNAPSHOT\b", "REPEATABLE READ", RegexOptions.IgnoreCase);
                        Exec(text);
                        return;
                    }
                    if (SetOptions.Contains(sig[1].Text) || sig.Skip(1).TakeWhile(x => !x.Is("ON") && !x.Is("OFF")).All(x => x.IsP(",") || SetOptions.Contains(x.Text)))
                        return;   // T-SQL session option: accepted, nothing to do on MariaDB
                }
                if (w0.Is("USE") || w0.Is("PRINT")) return;
                if ((w0.Is("ENABLE") || w0.Is("DISABLE")) && w1 == "TRIGGER" && sig.Count > 2)
                {
                    // ENABLE / DISABLE TRIGGER [schema.]name ON table: MariaDB cannot switch a trigger; the schema keeps
                    // the state of such triggers (001_EVLELOR/Database/51_procs_pages.sql) and their bodies read it.
                    int on = sig.FindIndex(2, x => x.Is("ON"));
                    string trg = TSql.SplitName(TSql.Join(sig.Skip(2).Take((on < 0 ? sig.Count : on) - 2))).name;
                    string tbl = on < 0 ? "" : TSql.SplitName(TSql.Join(sig.Skip(on + 1))).name;
                    using (var cmd = Command("CALL P_SYS_SET_TRIGGER_ENABLED(@trg_name, @trg_table, @trg_enabled)", null))
                    {
                        cmd.Parameters.AddWithValue("@trg_name", trg);
                        cmd.Parameters.AddWithValue("@trg_table", tbl);
                        cmd.Parameters.AddWithValue("@trg_enabled", w0.Is("ENABLE") ? 1 : 0);
                        cmd.ExecuteNonQuery();
                    }
                    Pending(inProc ? Tok.DoneInProc : Tok.Done, 0, 0xC3, 0);
                    return;
                }
                if (w0.Is("DECLARE"))
                {
                    // DECLARE @x type [= value], ... -> SET @x = value (user variables)
                    var text = TSql.Join(st);
                    foreach (Match dm in Regex.Matches(text, @"(@\w+)\s+[\w\[\]]+(?:\s*\([^)]*\))?\s*(?:=\s*([^,]+))?"))
                        Exec($"SET {dm.Groups[1].Value} = {(dm.Groups[2].Success ? TSql.Rewrite(TSql.Tokenize(dm.Groups[2].Value)) : "NULL")}", rpcParams);
                    return;
                }
                if (w0.Is("BEGIN") && (w1 == "TRAN" || w1 == "TRANSACTION")) { BeginTran(0); return; }
                if ((w0.Is("COMMIT") || w0.Is("ROLLBACK")) && (sig.Count == 1 || w1 == "TRAN" || w1 == "TRANSACTION" || w1 == "WORK"))
                {
                    string name = sig.Count > 2 ? sig[2].Name : null;
                    if (w0.Is("COMMIT")) CommitTran(); else RollbackTran(name);
                    return;
                }
                if (w0.Is("SAVE") && (w1 == "TRAN" || w1 == "TRANSACTION")) { Exec("SAVEPOINT `" + sig[2].Name + "`"); return; }
                if (w0.Is("BACKUP") && w1 == "DATABASE")
                {
                    Backup.Run(_cfg, sig, expr => { using (var cmd = Command("SELECT " + expr, rpcParams)) return Convert.ToString(cmd.ExecuteScalar(), CultureInfo.InvariantCulture); });
                    Pending(inProc ? Tok.DoneInProc : Tok.Done, 0, 0, 0);
                    return;
                }
                if (w0.Is("EXEC") || w0.Is("EXECUTE"))
                {
                    var call = TSql.ParseExec(st);
                    if (call != null) { RunExec(call, rpcParams, inProc); return; }
                }
                var hints = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var sqlText = TSql.Rewrite(st, hints);
                if (_cfg.Verbose) Log("  -> " + sqlText);
                using (var cmd = Command(sqlText, rpcParams))
                {
                    if (w0.Is("INSERT") || w0.Is("UPDATE") || w0.Is("DELETE") || w0.Is("MERGE") || w0.Is("TRUNCATE"))
                    {
                        long n = cmd.ExecuteNonQuery();
                        Pending(inProc ? Tok.DoneInProc : Tok.Done, (ushort)(_noCount || n < 0 ? 0 : Tok.DoneCount), 0xC3, Math.Max(0, n));
                    }
                    else StreamResults(cmd, inProc, IsSelect(w0), hints);
                }
            }
            catch (Exception e) when (e is MySqlException || e is NotSupportedException || e is FormatException || e is InvalidCastException || e is OverflowException || e is InvalidOperationException)
            {
                SendError(e, inProc);
            }
        }

        static bool IsSelect(Token t) => t.Is("SELECT") || t.Is("WITH") || t.IsP("(");

        MySqlCommand Command(string sql, List<RpcParam> rpcParams)
        {
            var cmd = _db.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = 0;
            if (sql.Contains(TSql.DbNameVar)) cmd.Parameters.AddWithValue(TSql.DbNameVar, _database);
            if (rpcParams != null)
                foreach (var p in rpcParams)
                    if (!string.IsNullOrEmpty(p.Name) && sql.IndexOf(p.Name, StringComparison.OrdinalIgnoreCase) >= 0)
                        cmd.Parameters.AddWithValue(p.Name, ParamValue(p.Value));
            return cmd;
        }

        static object ParamValue(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case Guid g: return g.ToString();
                case DateTimeOffset o: return o.UtcDateTime;
                default: return v;
            }
        }

        void Exec(string sql, List<RpcParam> rpcParams = null)
        {
            if (_cfg.Verbose) Log("  -> " + sql);
            using (var cmd = Command(sql, rpcParams)) cmd.ExecuteNonQuery();
        }

        /// <summary>Sends every result set of the command as COLMETADATA/ROW/DONE, and counts for the rest.</summary>
        void StreamResults(MySqlCommand cmd, bool inProc, bool isSelect, Dictionary<string, string> hints = null)
        {
            byte doneTok = inProc ? Tok.DoneInProc : Tok.Done;
            using (var r = cmd.ExecuteReader())
            {
                bool anySet = false;
                do
                {
                    if (r.FieldCount == 0) continue;
                    anySet = true;
                    var schema = r.GetColumnSchema();
                    var types = schema.Select(c => MapColumn(c, hints)).ToArray();
                    // rows are read first: in a query (not a procedure's result, whose types the schema sets) a
                    // computed integer column goes out as int when all its values fit
                    var rowsData = new List<object[]>();
                    while (r.Read())
                    {
                        var vals = new object[types.Length];
                        for (int i = 0; i < types.Length; i++)
                        {
                            try { vals[i] = r.GetValue(i); }
                            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException) { vals[i] = ReadRaw(r, i); }
                        }
                        rowsData.Add(vals);
                    }
                    for (int i = 0; i < types.Length; i++)
                        if (types[i] == WideComputedInt)
                            types[i] = TdsType.Of(TdsType.IntN, hints != null && rowsData.All(v => v[i] is DBNull || FitsInt(v[i])) ? 4 : 8);
                    Token();
                    long mark = _w.Mark();
                    _w.Hold = true;
                    try
                    {
                    _w.Byte(Tok.ColMetadata); _w.UShort(types.Length);
                    for (int i = 0; i < types.Length; i++)
                    {
                        _w.UInt(0);
                        ushort fl = 0x0009; // nullable, updatable unknown (a NOT NULL INTN column makes SqlClient read fixed-length values)

                        _w.UShort(fl);
                        types[i].WriteInfo(_w);
                        _w.BVarchar(schema[i].ColumnName ?? "");
                    }
                    foreach (var vals in rowsData)
                    {
                        _w.Byte(Tok.Row);
                        for (int i = 0; i < types.Length; i++) types[i].WriteValue(_w, vals[i]);
                    }
                    }
                    catch { _w.Rollback(mark); throw; }
                    finally { _w.Hold = false; }
                    long rows = rowsData.Count;
                    Pending(doneTok, (ushort)(_noCount ? 0 : Tok.DoneCount), 0xC1, rows);
                } while (r.NextResult());
                if (!anySet || (!isSelect && r.RecordsAffected >= 0))
                {
                    if (anySet && inProc) return;
                    long n = r.RecordsAffected;
                    Pending(doneTok, (ushort)(_noCount || n < 0 ? 0 : Tok.DoneCount), 0xC3, Math.Max(0, n));
                }
            }
        }

        static readonly TdsType WideComputedInt = TdsType.Of(TdsType.IntN, 8);
        static bool FitsInt(object v)
        {
            try { long l = TdsType.ToInt64(v); return l >= int.MinValue && l <= int.MaxValue; } catch { return false; }
        }

        static object ReadRaw(MySqlDataReader r, int i)
        {
            try { return r.GetString(i); } catch { return DBNull.Value; }
        }

        TdsType MapColumn(DbColumn c, Dictionary<string, string> hints)
        {
            var mc = c as MySqlDbColumn;
            var t = mc?.ProviderType ?? MySqlDbType.VarString;
            int size = c.ColumnSize ?? 0;
            bool computed = string.IsNullOrEmpty(c.BaseTableName);
            if (hints != null && c.ColumnName != null && hints.TryGetValue(c.ColumnName, out var tsqlType))
            {
                var ht = FromTSqlType(tsqlType);
                if (ht != null) return ht;
            }
            if (!computed && (t == MySqlDbType.String || t == MySqlDbType.VarString || t == MySqlDbType.VarChar) && size == 36 && IsUuidColumn(c.BaseTableName, c.BaseColumnName))
                return TdsType.Of(TdsType.Guid, 16);
            switch (t)
            {
                case MySqlDbType.Int64: case MySqlDbType.UInt64:
                    // MariaDB widens integer expressions (COUNT, arithmetic, CAST AS SIGNED) to BIGINT where T-SQL keeps int
                    return computed ? WideComputedInt : TdsType.Of(TdsType.IntN, 8);
                case MySqlDbType.Bool: return TdsType.Of(TdsType.BitN, 1);
                case MySqlDbType.Bit: return size <= 1 ? TdsType.Of(TdsType.BitN, 1) : TdsType.Of(TdsType.IntN, 8);
                case MySqlDbType.Byte: case MySqlDbType.UByte: return TdsType.Of(TdsType.IntN, 1);
                case MySqlDbType.Int16: return TdsType.Of(TdsType.IntN, 2);
                case MySqlDbType.UInt16: case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32: return TdsType.Of(TdsType.IntN, 4);
                case MySqlDbType.UInt32: return TdsType.Of(TdsType.IntN, 8);
                case MySqlDbType.Year: return TdsType.Of(TdsType.IntN, 4);
                case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                    return TdsType.DecimalOf(c.NumericPrecision ?? 38, c.NumericScale ?? 0);
                case MySqlDbType.Float: return TdsType.Of(TdsType.FltN, 4);
                case MySqlDbType.Double: return TdsType.Of(TdsType.FltN, 8);
                case MySqlDbType.DateTime: case MySqlDbType.Timestamp: case MySqlDbType.Newdate: return TdsType.Of(TdsType.DateTimN, 8);
                case MySqlDbType.Date: return TdsType.Of(TdsType.DateN);
                case MySqlDbType.Time: return TdsType.Of(TdsType.TimeN, 0, 0, 7);
                case MySqlDbType.Guid: return TdsType.Of(TdsType.Guid, 16);
                case MySqlDbType.Binary: case MySqlDbType.VarBinary: case MySqlDbType.TinyBlob: case MySqlDbType.Blob:
                case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob: case MySqlDbType.Geometry:
                    return TdsType.VarBinaryOf(t == MySqlDbType.Binary || t == MySqlDbType.VarBinary ? size : -1);
                case MySqlDbType.Null: return TdsType.Of(TdsType.IntN, 4);
                case MySqlDbType.TinyText: case MySqlDbType.Text: case MySqlDbType.MediumText: case MySqlDbType.LongText: case MySqlDbType.JSON:
                    return TdsType.NVarCharOf(-1);
                default: // VarChar, VarString, String, Enum, Set
                    return TdsType.NVarCharOf(Math.Max(size, 1));
            }
        }

        /// <summary>TDS type for a T-SQL type name (from CONVERT hints).</summary>
        static TdsType FromTSqlType(string s)
        {
            var m = Regex.Match(s.Trim(), @"^(\w+)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\))?");
            if (!m.Success) return null;
            int.TryParse(m.Groups[2].Value, out int a); int.TryParse(m.Groups[3].Value, out int b);
            bool max = m.Groups[2].Value.Equals("max", StringComparison.OrdinalIgnoreCase);
            switch (m.Groups[1].Value.ToLowerInvariant())
            {
                case "int": case "integer": return TdsType.Of(TdsType.IntN, 4);
                case "bigint": return TdsType.Of(TdsType.IntN, 8);
                case "smallint": return TdsType.Of(TdsType.IntN, 2);
                case "tinyint": return TdsType.Of(TdsType.IntN, 1);
                case "bit": return TdsType.Of(TdsType.BitN, 1);
                case "decimal": case "numeric": return TdsType.DecimalOf(a == 0 ? 18 : a, b);
                case "money": return TdsType.Of(TdsType.MoneyN, 8);
                case "smallmoney": return TdsType.Of(TdsType.MoneyN, 4);
                case "float": return TdsType.Of(TdsType.FltN, 8);
                case "real": return TdsType.Of(TdsType.FltN, 4);
                case "datetime": case "smalldatetime": return TdsType.Of(TdsType.DateTimN, 8);
                case "datetime2": return TdsType.Of(TdsType.DateTime2N, 0, 0, 7);
                case "date": return TdsType.Of(TdsType.DateN);
                case "time": return TdsType.Of(TdsType.TimeN, 0, 0, 7);
                case "uniqueidentifier": return TdsType.Of(TdsType.Guid, 16);
                case "varchar": case "nvarchar": case "char": case "nchar": case "sysname":
                    return TdsType.NVarCharOf(max ? -1 : a == 0 ? 30 : a);
                case "text": case "ntext": case "xml": return TdsType.NVarCharOf(-1);
                case "varbinary": case "binary": case "image": return TdsType.VarBinaryOf(max ? -1 : a == 0 ? 30 : a);
                default: return null;
            }
        }

        static HashSet<string> _uuidColumns;
        static readonly object UuidLock = new object();
        /// <summary>Columns declared UUID in MariaDB (they go out as uniqueidentifier); read once, on a separate connection.</summary>
        bool IsUuidColumn(string table, string column)
        {
            lock (UuidLock)
            {
                if (_uuidColumns == null)
                {
                    var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    try
                    {
                        using (var c = new MySqlConnection(_cfg.MariaDbConnectionString))
                        {
                            c.Open();
                            using (var cmd = c.CreateCommand())
                            {
                                cmd.CommandText = "SELECT TABLE_NAME, COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND DATA_TYPE = 'uuid'";
                                using (var r = cmd.ExecuteReader()) while (r.Read()) set.Add(r.GetString(0) + "." + r.GetString(1));
                            }
                        }
                    }
                    catch (Exception e) { Log("cannot read UUID columns: " + e.Message); }
                    _uuidColumns = set;
                }
                return _uuidColumns.Contains(table + "." + column);
            }
        }

        // ======================= EXEC / procedure calls =======================
        List<ProcParam> ProcParams(string schema, string name)
        {
            schema = string.IsNullOrEmpty(schema) ? _db.Database : schema;
            string key = schema + "." + name;
            if (ProcCache.TryGetValue(key, out var cached)) return cached;
            var list = new List<ProcParam>();
            bool found = false;
            using (var cmd = _db.CreateCommand())
            {
                cmd.CommandText = "SELECT p.PARAMETER_NAME, p.PARAMETER_MODE FROM information_schema.ROUTINES r " +
                    "LEFT JOIN information_schema.PARAMETERS p ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA AND p.SPECIFIC_NAME = r.SPECIFIC_NAME AND p.ROUTINE_TYPE = r.ROUTINE_TYPE " +
                    "WHERE r.ROUTINE_SCHEMA = @s AND r.ROUTINE_NAME = @n AND r.ROUTINE_TYPE = 'PROCEDURE' ORDER BY p.ORDINAL_POSITION";
                cmd.Parameters.AddWithValue("@s", schema);
                cmd.Parameters.AddWithValue("@n", name);
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        found = true;
                        if (!r.IsDBNull(0)) list.Add(new ProcParam { Name = r.GetString(0), Mode = r.IsDBNull(1) ? "IN" : r.GetString(1).ToUpperInvariant() });
                    }
            }
            if (!found) return null;
            ProcCache[key] = list;
            return list;
        }

        static bool NameMatches(string mariaName, string tsqlName)
        {
            tsqlName = tsqlName.TrimStart('@');
            return string.Equals(mariaName, "p_" + tsqlName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(mariaName, tsqlName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Calls a MariaDB procedure. Args carry SQL expressions (bound parameters allowed). Returns the
        /// procedure's return value and fills outValues[arg] for output args.
        /// </summary>
        int CallProc(string schema, string name, List<ExecArg> args, List<RpcParam> bind, bool inProc, Dictionary<ExecArg, object> outValues)
        {
            var meta = ProcParams(schema, name);
            var callArgs = new List<string>();
            var pre = new List<string>();
            var outs = new List<(string var, ExecArg arg)>();
            string rvVar = null;
            if (meta == null)
            {
                // unknown to information_schema: pass positionally and let MariaDB report the error
                callArgs.AddRange(args.Select(a => a.Expr ?? "NULL"));
            }
            else
            {
                var positional = new Queue<ExecArg>(args.Where(a => a.Name == null));
                var named = args.Where(a => a.Name != null).ToList();
                int k = 0;
                foreach (var p in meta)
                {
                    if (string.Equals(p.Name, "p_RETURN_VALUE", StringComparison.OrdinalIgnoreCase) && p.Mode != "IN")
                    {
                        rvVar = "@__kc_rv"; pre.Add("SET @__kc_rv = NULL"); callArgs.Add(rvVar); continue;
                    }
                    var a = named.FirstOrDefault(x => NameMatches(p.Name, x.Name)) ?? (positional.Count > 0 ? positional.Dequeue() : null);
                    if (p.Mode == "IN") { callArgs.Add(a?.Expr ?? "NULL"); continue; }
                    string v = "@__kc_o" + (k++);
                    pre.Add($"SET {v} = {(p.Mode == "INOUT" && a?.Expr != null ? a.Expr : "NULL")}");
                    callArgs.Add(v);
                    if (a != null) outs.Add((v, a));
                }
                foreach (var a in named.Where(x => !meta.Any(p => NameMatches(p.Name, x.Name))))
                    Log($"note: procedure {name} has no parameter p_{a.Name}; argument ignored");
            }
            if (pre.Count > 0) Exec(string.Join("; ", pre), bind);
            string full = (string.IsNullOrEmpty(schema) ? "" : "`" + schema + "`.") + "`" + name + "`";
            string call = $"CALL {full}({string.Join(", ", callArgs)})";
            if (_cfg.Verbose) Log("  -> " + call);
            using (var cmd = Command(call, bind))
                StreamResults(cmd, inProc, false);
            if (_anyError) return 0;
            int rv = 0;
            var vars = new List<string>();
            if (rvVar != null) vars.Add(rvVar);
            vars.AddRange(outs.Select(o => o.var));
            if (vars.Count > 0)
            {
                using (var cmd = Command("SELECT " + string.Join(", ", vars), null))
                using (var r = cmd.ExecuteReader())
                {
                    if (r.Read())
                    {
                        int i = 0;
                        if (rvVar != null) { rv = r.IsDBNull(0) ? 0 : (int)TdsType.ToInt64(r.GetValue(0)); i = 1; }
                        foreach (var o in outs) { outValues[o.arg] = r.IsDBNull(i) ? null : r.GetValue(i); i++; }
                    }
                }
            }
            return rv;
        }

        /// <summary>EXEC inside a batch or sp_executesql text.</summary>
        void RunExec(ExecCall call, List<RpcParam> rpcParams, bool inProc)
        {
            if (string.Equals(call.Name, "sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("EXEC sp_executesql inside a batch is not supported by the SQL Server stand-in");
            var outValues = new Dictionary<ExecArg, object>();
            int rv = CallProc(call.Schema, call.Name, call.Args, rpcParams, inProc, outValues);
            if (_anyError) return;
            if (rpcParams == null) return;
            RpcParam Find(string var) => var == null ? null : rpcParams.FirstOrDefault(p => string.Equals(p.Name, var, StringComparison.OrdinalIgnoreCase));
            var rvp = Find(call.ReturnVar);
            if (rvp != null) { rvp.Value = rv; rvp.Assigned = true; }
            foreach (var kv in outValues)
            {
                var p = Find(kv.Key.Var);
                if (p != null) { p.Value = kv.Value; p.Assigned = true; }
            }
        }

        // ======================= RPC =======================
        void OnRpc(TdsMessage m)
        {
            if (_tdsVersion >= 0x72000000) m.SkipAllHeaders();
            _w.Begin();
            _anyError = false;
            try
            {
                while (!m.AtEnd)
                {
                    int nameLen = m.UShort();
                    string proc; int procId = 0;
                    if (nameLen == 0xFFFF) { procId = m.UShort(); proc = ProcIdName(procId); }
                    else proc = m.Ucs2(nameLen);
                    m.UShort(); // option flags
                    var ps = new List<RpcParam>();
                    while (!m.AtEnd && m.Peek() != 0x80 && m.Peek() != 0xFF && m.Peek() != 0xFE)
                    {
                        var p = new RpcParam { Name = m.BVarchar() };
                        byte status = m.Byte();
                        p.Output = (status & 1) != 0;
                        p.Type = TdsType.Read(m);
                        p.Value = p.Type.ReadValue(m);
                        ps.Add(p);
                    }
                    if (_cfg.Verbose) Log($"RPC {proc} " + string.Join(", ", ps.Select(p => $"{p.Name}{(p.Output ? " OUT" : "")}={Show(p.Value)}")));
                    _anyError = false;
                    RunRpc(proc, ps);
                    if (!m.AtEnd) m.Byte();   // batch separator
                }
            }
            catch (Exception e) { SendError(e, false); }
            if (!_hasPending) Pending(Tok.DoneProc, 0, 0, 0);
            FlushPending(false);
            _w.End();
        }

        static string Show(object v) => v == null ? "NULL" : v is string s ? "'" + (s.Length > 200 ? s.Substring(0, 200) + "..." : s) + "'" : v is byte[] b ? $"0x({b.Length} bytes)" : Convert.ToString(v, CultureInfo.InvariantCulture);

        static string ProcIdName(int id)
        {
            switch (id)
            {
                case 10: return "sp_executesql";
                case 11: return "sp_prepare";
                case 12: return "sp_execute";
                case 13: return "sp_prepexec";
                case 15: return "sp_unprepare";
                default: return "proc#" + id;
            }
        }

        void RunRpc(string proc, List<RpcParam> ps)
        {
            var (schema, name) = TSql.SplitName(proc);
            int rv = 0;
            List<RpcParam> outParams;
            try
            {
                switch (name.ToLowerInvariant())
                {
                    case "sp_executesql":
                        {
                            string stmt = TdsType.ToStr(ps[0].Value);
                            string defs = ps.Count > 1 ? TdsType.ToStr(ps[1].Value ?? "") : "";
                            var vals = ps.Skip(2).ToList();
                            NameByDefs(vals, defs);
                            RunSql(stmt, vals, true);
                            outParams = vals.Where(p => p.Output).ToList();
                            break;
                        }
                    case "sp_prepare":
                    case "sp_prepexec":
                        {
                            int h = _nextHandle++;
                            string defs = TdsType.ToStr(ps[1].Value ?? ""), stmt = TdsType.ToStr(ps[2].Value);
                            _prepared[h] = (stmt, defs);
                            ps[0].Value = h; ps[0].Assigned = true;
                            outParams = new List<RpcParam> { ps[0] };
                            if (name.Equals("sp_prepexec", StringComparison.OrdinalIgnoreCase))
                            {
                                var vals = ps.Skip(3).ToList();
                                NameByDefs(vals, defs);
                                RunSql(stmt, vals, true);
                                outParams.AddRange(vals.Where(p => p.Output));
                            }
                            break;
                        }
                    case "sp_execute":
                        {
                            int h = (int)TdsType.ToInt64(ps[0].Value);
                            if (!_prepared.TryGetValue(h, out var pr)) throw new InvalidOperationException($"Could not find prepared statement with handle {h}.");
                            var vals = ps.Skip(1).ToList();
                            NameByDefs(vals, pr.defs);
                            RunSql(pr.sql, vals, true);
                            outParams = vals.Where(p => p.Output).ToList();
                            break;
                        }
                    case "sp_unprepare":
                        _prepared.Remove((int)TdsType.ToInt64(ps[0].Value));
                        outParams = new List<RpcParam>();
                        break;
                    default:
                        {
                            // direct procedure call (CommandType.StoredProcedure)
                            var args = new List<ExecArg>();
                            var bind = new List<RpcParam>();
                            var argOf = new Dictionary<ExecArg, RpcParam>();
                            int i = 0;
                            foreach (var p in ps)
                            {
                                var bn = new RpcParam { Name = "@__kc_a" + (i++), Value = p.Value };
                                bind.Add(bn);
                                var a = new ExecArg { Name = string.IsNullOrEmpty(p.Name) ? null : p.Name.TrimStart('@'), Expr = bn.Name, Output = p.Output };
                                args.Add(a); argOf[a] = p;
                            }
                            var outValues = new Dictionary<ExecArg, object>();
                            rv = CallProc(schema, name, args, bind, true, outValues);
                            foreach (var kv in outValues) { argOf[kv.Key].Value = kv.Value; argOf[kv.Key].Assigned = true; }
                            outParams = ps.Where(p => p.Output).ToList();
                            break;
                        }
                }
            }
            catch (Exception e) when (e is MySqlException || e is NotSupportedException || e is FormatException || e is InvalidCastException || e is OverflowException || e is InvalidOperationException || e is ArgumentOutOfRangeException)
            {
                SendError(e, true);
                outParams = new List<RpcParam>();
            }
            if (_anyError) { Pending(Tok.DoneProc, Tok.DoneError, 0, 0); return; }
            Token();
            _w.Byte(Tok.ReturnStatus); _w.Int(rv);
            ushort ord = 0;
            foreach (var p in outParams)
            {
                _w.Byte(Tok.ReturnValue);
                _w.UShort(ord++);
                _w.BVarchar(p.Name);
                _w.Byte(1);
                _w.UInt(0); _w.UShort(0x0001);
                var t = OutType(p.Type);
                t.WriteInfo(_w);
                object v = p.Value;
                try { t.WriteValue(_w, v); }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    Log($"cannot convert output {p.Name}={Show(v)} to {t}: {e.Message}");
                    t.WriteValue(_w, null);
                }
            }
            Pending(Tok.DoneProc, 0, 0, 0);
        }

        static TdsType OutType(TdsType t)
        {
            switch (t.Code)
            {
                case TdsType.Int1: return TdsType.Of(TdsType.IntN, 1);
                case TdsType.Int2: return TdsType.Of(TdsType.IntN, 2);
                case TdsType.Int4: return TdsType.Of(TdsType.IntN, 4);
                case TdsType.Int8: return TdsType.Of(TdsType.IntN, 8);
                case TdsType.Bit: return TdsType.Of(TdsType.BitN, 1);
                case TdsType.Flt4: return TdsType.Of(TdsType.FltN, 4);
                case TdsType.Flt8: return TdsType.Of(TdsType.FltN, 8);
                case TdsType.Money: return TdsType.Of(TdsType.MoneyN, 8);
                case TdsType.Money4: return TdsType.Of(TdsType.MoneyN, 4);
                case TdsType.DateTime: return TdsType.Of(TdsType.DateTimN, 8);
                case TdsType.DateTim4: return TdsType.Of(TdsType.DateTimN, 4);
                case TdsType.Text: case TdsType.VarChar: case TdsType.Char: return TdsType.Of(TdsType.BigVarChr, 0xFFFF);
                case TdsType.NText: return TdsType.Of(TdsType.NVarChar, 0xFFFF);
                case TdsType.Image: case TdsType.VarBinary: case TdsType.Binary: return TdsType.Of(TdsType.BigVarBin, 0xFFFF);
                case TdsType.Null: case TdsType.SsVariant: case TdsType.Udt: return TdsType.Of(TdsType.NVarChar, 0xFFFF);
                case TdsType.Decimal: case TdsType.Numeric: return TdsType.DecimalOf(t.Prec, t.Scale);
                default: return t;
            }
        }

        /// <summary>Gives unnamed values of sp_executesql/sp_execute the names from the @params definition, by position.</summary>
        static void NameByDefs(List<RpcParam> vals, string defs)
        {
            var names = Regex.Matches(defs ?? "", @"@[\w#$@]+").Cast<Match>().Select(x => x.Value).ToList();
            for (int i = 0; i < vals.Count; i++)
                if (string.IsNullOrEmpty(vals[i].Name) && i < names.Count) vals[i].Name = names[i];
        }

        // ======================= transactions =======================
        void OnTm(TdsMessage m)
        {
            if (_tdsVersion >= 0x72000000) m.SkipAllHeaders();
            int req = m.UShort();
            _w.Begin();
            _anyError = false;
            try
            {
                switch (req)
                {
                    case 5: // TM_BEGIN_XACT
                        {
                            byte iso = m.AtEnd ? (byte)0 : m.Byte();
                            BeginTran(iso);
                            break;
                        }
                    case 7: // TM_COMMIT_XACT
                        CommitTran();
                        break;
                    case 8: // TM_ROLLBACK_XACT
                        {
                            string name = m.AtEnd ? "" : m.BVarchar();
                            RollbackTran(name);
                            break;
                        }
                    case 9: // TM_SAVE_XACT
                        Exec("SAVEPOINT `" + m.BVarchar() + "`");
                        break;
                    default:
                        throw new NotSupportedException($"Transaction manager request {req} is not supported by the SQL Server stand-in");
                }
                if (_cfg.Verbose) Log($"TM request {req}");
            }
            catch (Exception e) { SendError(e, false); }
            if (!_hasPending) Pending(Tok.Done, 0, 0, 0);
            FlushPending(false);
            _w.End();
        }

        void BeginTran(byte iso)
        {
            string level = iso switch { 1 => "READ UNCOMMITTED", 2 => "READ COMMITTED", 3 => "REPEATABLE READ", 4 => "SERIALIZABLE", 5 => "REPEATABLE READ", _ => null };
            if (_txDepth > 0) { _txDepth++; return; }
            if (level != null) Exec("SET TRANSACTION ISOLATION LEVEL " + level);
            Exec("START TRANSACTION");
            _txDepth = 1;
            _txId++;
            Token();
            _w.EnvChangeBytes(8, BitConverter.GetBytes(_txId), null);
        }

        void CommitTran()
        {
            if (_txDepth > 1) { _txDepth--; return; }
            Exec("COMMIT");
            bool was = _txDepth > 0;
            _txDepth = 0;
            if (was) { Token(); _w.EnvChangeBytes(9, null, BitConverter.GetBytes(_txId)); }
        }

        void RollbackTran(string savepoint)
        {
            if (!string.IsNullOrEmpty(savepoint) && _txDepth > 0)
            {
                Exec("ROLLBACK TO SAVEPOINT `" + savepoint + "`");
                return;
            }
            Exec("ROLLBACK");
            bool was = _txDepth > 0;
            _txDepth = 0;
            if (was) { Token(); _w.EnvChangeBytes(10, null, BitConverter.GetBytes(_txId)); }
        }
    }
}
