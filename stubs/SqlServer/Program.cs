// Stand-in for SQL Server (SQL Server cannot run under Linux's Mono setup of this product).
// It speaks the SQL Server wire protocol (TDS 7.x, after MS-TDS) on 127.0.0.1 for Mono's SqlClient and
// .NET's System.Data.SqlClient, answers the SQL Server Browser on UDP 1434 for named instances, and hands
// every statement and procedure call to MariaDB (sql_mode=MSSQL, database `dbo`), rewriting only the T-SQL
// forms MariaDB cannot take (see TSql.cs). Every row it returns comes from MariaDB.
// Settings: appsettings.json beside the program ({"Port":1433,"MariaDb":"Server=...",...}); any setting can
// be overridden on the command line as --Name=value (e.g. --Port=14330 --Verbose=true).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using MySqlConnector;

namespace KeyCab.SqlServerStandIn
{
    sealed class Config
    {
        public int Port { get; set; } = 1433;
        public int BrowserPort { get; set; } = 1434;
        public string InstanceName { get; set; } = "SQLEXPRESS";
        public string MariaDb { get; set; } = "Server=127.0.0.1;Port=3307;User ID=keycab;Password=keycab;Database=dbo;";
        public bool Verbose { get; set; }
        /// <summary>The SQL logins the stand-in takes: login name to password.</summary>
        public Dictionary<string, string> Logins { get; set; } = new Dictionary<string, string>();
        public string ServerName => Environment.MachineName;
        public string MariaDbConnectionString;

        public static Config Load(string[] args)
        {
            Config c = new Config();
            foreach (var dir in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                var f = Path.Combine(dir, "appsettings.json");
                if (!File.Exists(f)) continue;
                c = JsonSerializer.Deserialize<Config>(File.ReadAllText(f), new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }) ?? c;
                break;
            }
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i].TrimStart('-', '/'), key = a, val = null;
                int eq = a.IndexOf('=');
                if (eq > 0) { key = a.Substring(0, eq); val = a.Substring(eq + 1); }
                else if (i + 1 < args.Length && !args[i + 1].StartsWith("-")) val = args[++i];
                else val = "true";
                switch (key.ToLowerInvariant())
                {
                    case "port": c.Port = int.Parse(val); break;
                    case "browserport": c.BrowserPort = int.Parse(val); break;
                    case "instancename": c.InstanceName = val; break;
                    case "mariadb": c.MariaDb = val; break;
                    case "verbose": c.Verbose = bool.Parse(val); break;
                    default: throw new ArgumentException("unknown setting " + args[i]);
                }
            }
            var b = new MySqlConnectionStringBuilder(c.MariaDb)
            {
                AllowUserVariables = true,       // session variables carry OUT parameters and return values
                GuidFormat = MySqlGuidFormat.None, // CHAR(36) stays a string
                ConvertZeroDateTime = true,
                DefaultCommandTimeout = 0,
            };
            if (!c.MariaDb.Contains("SslMode", StringComparison.OrdinalIgnoreCase)) b.SslMode = MySqlSslMode.None;
            c.MariaDbConnectionString = b.ConnectionString;
            return c;
        }
    }

    static class Program
    {
        static readonly object LogLock = new object();
        public static void Log(string s)
        {
            lock (LogLock) Console.Out.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {s}");
        }

        static int Main(string[] args)
        {
            Config cfg;
            try { cfg = Config.Load(args); }
            catch (Exception e) { Console.Error.WriteLine("SqlServer stand-in: bad settings: " + e.Message); return 2; }

            var listener = new TcpListener(IPAddress.Loopback, cfg.Port);
            listener.Start();
            Log($"SQL Server stand-in listening on 127.0.0.1:{cfg.Port}, MariaDB: {new MySqlConnectionStringBuilder(cfg.MariaDb) { Password = "***" }.ConnectionString}");
            if (cfg.BrowserPort > 0) Browser.Start(cfg);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                var t = new Thread(() => new Session(client, cfg).Run()) { IsBackground = true };
                t.Start();
            }
        }
    }

    /// <summary>SQL Server Browser (MC-SQLR) answers: a named instance resolves to our TCP port.</summary>
    static class Browser
    {
        public static void Start(Config cfg)
        {
            foreach (var addr in new[] { IPAddress.Loopback, IPAddress.IPv6Loopback })
            {
                UdpClient udp;
                try { udp = new UdpClient(new IPEndPoint(addr, cfg.BrowserPort)); }
                catch (SocketException e) { Program.Log($"browser: cannot listen on {addr}:{cfg.BrowserPort}: {e.Message}"); continue; }
                var t = new Thread(() => Serve(udp, cfg)) { IsBackground = true };
                t.Start();
            }
        }

        static void Serve(UdpClient udp, Config cfg)
        {
            while (true)
            {
                try
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var req = udp.Receive(ref from);
                    if (req.Length == 0) continue;
                    string inst = cfg.InstanceName;
                    if (req[0] == 0x04 && req.Length > 1) inst = Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0');
                    else if (req[0] != 0x02 && req[0] != 0x03) continue;
                    string body = $"ServerName;{cfg.ServerName};InstanceName;{inst};IsClustered;No;Version;15.0.2000.5;tcp;{cfg.Port};;";
                    var data = Encoding.ASCII.GetBytes(body);
                    var resp = new byte[data.Length + 3];
                    resp[0] = 0x05; resp[1] = (byte)data.Length; resp[2] = (byte)(data.Length >> 8);
                    Buffer.BlockCopy(data, 0, resp, 3, data.Length);
                    udp.Send(resp, resp.Length, from);
                    Program.Log($"browser: {from} asked for instance '{inst}', answered tcp {cfg.Port}");
                }
                catch (Exception e) { Program.Log("browser: " + e.Message); }
            }
        }
    }
}
