using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;

namespace EVLELOR
{
    /// <summary>
    /// A backup of the product's database: SQL Server writes a .bak of it (BACKUP DATABASE ... TO DISK) into the
    /// backup folder (Backup below the program), which is then packed into the zip file named at construction and
    /// removed. OnStatusChanged tells each step; PRG_VARS LAST_MAN_BACKUP / LAST_AUTO_BACKUP (by BackupType) take its
    /// date and VALI 1 (succeeded) or 0 (failed); with RebootAfterBackup the machine restarts when the backup is done.
    /// </summary>
    public class GARROLIA_Backup
    {
        public enum BackupType { Manual, Auto }

        public delegate void OnStatusChangedHandler(string Status, bool Finished, bool Success);

        public event OnStatusChangedHandler OnStatusChanged;

        public string Operation { get; private set; }
        public string FileName { get; private set; }
        public bool RebootAfterBackup { get; set; }
        public string LastError { get; private set; } = "";
        /// <summary>The last status told (OnStatusChanged): after a backup, its result.</summary>
        public string BackupStatus { get; private set; } = "";

        public static string BackupDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup"); }
        }

        public GARROLIA_Backup(string Operation, string FileName)
        {
            this.Operation = Operation;
            this.FileName = FileName;
        }

        /// <summary>
        /// Runs the backup before returning (the manual backup page reads its result, the automatic one runs on a worker);
        /// with Compress the .bak is packed into the zip file, else it is kept as it is.
        /// </summary>
        public void StartBackup(BackupType Type, bool Compress)
        {
            RunBackup(Type, Compress);
        }

        private void Status(string text, bool finished, bool success)
        {
            BackupStatus = text;
            OnStatusChangedHandler h = OnStatusChanged;
            if (h != null) h(text, finished, success);
        }

        private void RunBackup(BackupType Type, bool Compress)
        {
            string lastBackupVar = Type == BackupType.Manual ? "LAST_MAN_BACKUP" : "LAST_AUTO_BACKUP";
            try
            {
                Directory.CreateDirectory(BackupDir);
                string zipPath = Path.Combine(BackupDir, FileName);
                string bakPath = Path.ChangeExtension(zipPath, ".bak");

                Status("Backup started (" + Type + ")", false, false);
                using (SqlConnection conn = new SqlConnection(DAL.ConnectionString))
                using (SqlCommand cmd = new SqlCommand("DECLARE @db sysname = DB_NAME(); BACKUP DATABASE @db TO DISK = @path WITH INIT", conn))
                {
                    cmd.CommandTimeout = 3600;
                    cmd.Parameters.AddWithValue("@path", bakPath);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }

                if (Compress)
                {
                    Status("Compressing", false, false);
                    if (File.Exists(zipPath)) File.Delete(zipPath);
                    using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                    {
                        zip.CreateEntryFromFile(bakPath, Path.GetFileName(bakPath));
                    }
                    File.Delete(bakPath);
                }

                DAL.P_VAR_I_SET(lastBackupVar, 1);
                Status("Backup done: " + (Compress ? zipPath : bakPath), true, true);

                if (RebootAfterBackup)
                {
                    bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
                    System.Diagnostics.Process.Start(windows ? "shutdown" : "/sbin/shutdown", windows ? "/r /t 0" : "-r now");
                }
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                try { DAL.P_VAR_I_SET(lastBackupVar, 0); }
                catch (Exception) { }
                Status(ex.Message, true, false);
            }
        }
    }
}
