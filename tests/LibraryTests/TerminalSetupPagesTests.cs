using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using EVLELOR;
using EVLELOR.DataContexts;
using Xunit;

namespace LibraryTests
{
    /// <summary>The sync and database setup pages' rules, through EVLELOR against the database on 127.0.0.1:1433 (see DatabaseTests).</summary>
    public class TerminalSetupPagesTests
    {
        static TerminalSetupPagesTests()
        {
            DAL.ConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=AKCSDBV10;User ID=sa;Password=keycab";
            DAL.SP_EncStr = StrUtil.DecryptSafely(GS.SP_EncStr);
            Admin = GARROLIA_User.GetUser(1, 1);
        }

        static readonly GARROLIA_User Admin;

        [Fact]
        public void SyncMachineIsSavedReadBackResyncedAndDeleted()
        {
            string name = "SYNC" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            var sm = new GARROLIA_SyncMachine { Name = name, IP = "10.0.0.7", SyncSuspend = true };
            Assert.True(sm.Save(Admin));
            Assert.True(sm.ParNum > 0);

            var read = GARROLIA_SyncMachine.GetSyncMachines().Single(m => m.Name == name);
            Assert.Equal(sm.ParNum, read.ParNum);
            Assert.Equal("10.0.0.7", read.IP);
            Assert.True(read.SyncSuspend);
            Assert.Equal("SLAVE", read.HostType);

            read.SyncSuspend = false;
            Assert.True(read.Save(Admin));
            Assert.False(GARROLIA_SyncMachine.GetSyncMachines().Single(m => m.Name == name).SyncSuspend);

            read.ResyncAllData();
            using (var conn = new SqlConnection(DAL.ConnectionString))
            using (var cmd = new SqlCommand("SELECT SYNC_STAT FROM dbo.SYNC_SLAVE WHERE TERMINAL_NAME = @name", conn))
            {
                cmd.Parameters.AddWithValue("@name", name);
                conn.Open();
                Assert.Equal(1, Convert.ToInt32(cmd.ExecuteScalar()));
            }

            read.Delete();
            Assert.DoesNotContain(GARROLIA_SyncMachine.GetSyncMachines(), m => m.Name == name);
        }

        [Fact]
        public void ManualBackupLeavesTheZippedDatabaseAndReportsAnUnwritableFolder()
        {
            string name = "AKCSDBV10_Backup_" + Guid.NewGuid().ToString("N").Substring(0, 8) + "_.zip";
            var backup = new GARROLIA_Backup("BACKUP", name);
            backup.StartBackup(GARROLIA_Backup.BackupType.Manual, true);
            Assert.StartsWith("Backup done", backup.BackupStatus);

            string zipPath = Path.Combine(GARROLIA_Backup.BackupDir, name);
            using (ZipArchive zip = ZipFile.OpenRead(zipPath))
            using (var reader = new StreamReader(zip.Entries.Single(e => e.Name == Path.ChangeExtension(name, ".bak")).Open()))
            {
                string dump = reader.ReadToEnd();
                Assert.Contains("CREATE TABLE `owner`", dump);
                Assert.Contains("'Administrator'", dump);
            }
            Assert.False(File.Exists(Path.ChangeExtension(zipPath, ".bak")));
            File.Delete(zipPath);
            Assert.Equal(1, LastManualBackup().VALI);

            var failed = new GARROLIA_Backup("BACKUP", Path.Combine("missing", name));
            failed.StartBackup(GARROLIA_Backup.BackupType.Manual, true);
            Assert.Contains("Cannot open backup device", failed.BackupStatus);
            Assert.Equal(failed.BackupStatus, failed.LastError);
            Assert.Equal(0, LastManualBackup().VALI);
        }

        /// <summary>The row pageDatabaseSetup shows as the last manual backup.</summary>
        private static P_TBL_PRG_VARS_GETALLResult LastManualBackup()
        {
            using (var dc = new MainDCDataContext(DAL.ConnectionString))
                return dc.P_TBL_PRG_VARS_GETALL(DAL.SYSGID, "LAST_MAN_BACKUP", null, null, null, null).Single();
        }
    }
}
