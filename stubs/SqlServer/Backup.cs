// BACKUP DATABASE for the SQL Server stand-in: the database behind it (MariaDB) is written to the backup file by
// MariaDB's dump tool (mariadb-dump, Debian package mariadb-client), as SQL text instead of SQL Server's media format.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MySqlConnector;

namespace KeyCab.SqlServerStandIn
{
    /// <summary>An error answered with SQL Server's own number.</summary>
    sealed class SqlServerError : InvalidOperationException
    {
        public readonly int Number;
        public SqlServerError(int number, string message) : base(message) { Number = number; }
    }

    static class Backup
    {
        const string Abnormal = " BACKUP DATABASE is terminating abnormally.";

        /// <summary>BACKUP DATABASE name TO DISK = path [WITH INIT, ...]; eval gives the value of the path's expression.</summary>
        public static void Run(Config cfg, List<Token> sig, Func<string, string> eval)
        {
            int to = sig.FindIndex(x => x.Is("TO")), with = sig.FindIndex(x => x.Is("WITH"));
            if (to < 3 || to + 3 >= sig.Count || !sig[to + 1].Is("DISK") || !sig[to + 2].IsP("="))
                throw new SqlServerError(102, "Incorrect syntax near 'BACKUP': the SQL Server stand-in takes BACKUP DATABASE name TO DISK = path [WITH INIT].");
            string path = eval(TSql.Join(sig.GetRange(to + 3, (with < 0 ? sig.Count : with) - to - 3)));
            bool init = with > 0 && sig.Skip(with).Any(x => x.Is("INIT") || x.Is("FORMAT"));

            FileStream file;
            try { file = new FileStream(path, init ? FileMode.Create : FileMode.Append, FileAccess.Write); }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                throw new SqlServerError(3201, $"Cannot open backup device '{path}'. Operating system error ({e.Message})." + Abnormal);
            }

            var db = new MySqlConnectionStringBuilder(cfg.MariaDbConnectionString);
            var psi = new ProcessStartInfo("mariadb-dump") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var a in new[] { "--protocol=tcp", "--host=" + db.Server, "--port=" + db.Port, "--user=" + db.UserID, "--password=" + db.Password,
                                      "--single-transaction", "--routines", "--triggers", "--", db.Database })
                psi.ArgumentList.Add(a);
            try
            {
                using (file)
                using (var p = Process.Start(psi))
                {
                    var err = p.StandardError.ReadToEndAsync();
                    p.StandardOutput.BaseStream.CopyTo(file);
                    p.WaitForExit();
                    if (p.ExitCode != 0) throw new SqlServerError(3013, "mariadb-dump: " + err.Result.Trim() + Abnormal);
                }
            }
            catch (Exception e) when (e is IOException || e is Win32Exception)
            {
                throw new SqlServerError(3013, $"Write on '{path}' failed ({e.Message})." + Abnormal);
            }
        }
    }
}
