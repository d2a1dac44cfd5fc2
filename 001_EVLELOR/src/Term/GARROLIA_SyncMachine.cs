using System.Collections.Generic;
using System.Data.SqlClient;

namespace EVLELOR
{
    /// <summary>
    /// A terminal taking part in synchronization (a row of SYNC_SLAVE): its name, IP (the terminal writes HOSTS entries
    /// only for machines with an IP), whether its synchronization is suspended, and ParNum, the number the database gave
    /// it (0 while it is not saved).
    /// </summary>
    public class GARROLIA_SyncMachine
    {
        public string Name { get; set; } = "";
        public string IP = "";
        public string HostType = "";
        public bool SyncSuspend = false;
        public int ParNum = 0;

        public static List<GARROLIA_SyncMachine> GetSyncMachines()
        {
            List<GARROLIA_SyncMachine> list = new List<GARROLIA_SyncMachine>();
            using (SqlConnection conn = new SqlConnection(DAL.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT TERMINAL_NAME, HOST_TYPE, IP, SYNC_SUSPEND, PAR_NUM FROM dbo.SYNC_SLAVE ORDER BY TERMINAL_NAME", conn))
            {
                conn.Open();
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        list.Add(new GARROLIA_SyncMachine
                        {
                            Name = r.IsDBNull(0) ? "" : r.GetString(0),
                            HostType = r.IsDBNull(1) ? "" : r.GetString(1),
                            IP = r.IsDBNull(2) ? "" : r.GetString(2),
                            SyncSuspend = r.GetInt32(3) != 0,
                            ParNum = r.GetInt32(4)
                        });
                    }
                }
            }
            return list;
        }

        /// <summary>Saves the machine (a new one while ParNum is 0) and takes the number it was saved under; false if it was not saved.</summary>
        public bool Save(GARROLIA_User user)
        {
            int num = DAL.P_SYNC_SLAVE_ADDMOD(ParNum, Name, IP, SyncSuspend ? 1 : 0, user.GID, user.OID);
            if (num > 0) ParNum = num;
            return num > 0;
        }

        /// <summary>Removes the machine from synchronization, with the changes still waiting for it.</summary>
        public void Delete()
        {
            DAL.P_SYNC_SLAVE_DELETE(Name);
        }

        /// <summary>Triggers a synchronization of all data to the machine (SYNC_STAT 1; its event log position is kept).</summary>
        public void ResyncAllData()
        {
            DAL.P_SYNC_TRIGGER_MACHINE(Name, 1, null);
        }
    }
}
