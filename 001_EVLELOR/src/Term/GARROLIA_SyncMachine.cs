using System.Collections.Generic;
using System.Data.SqlClient;

namespace EVLELOR
{
    /// <summary>
    /// A terminal taking part in synchronization (a row of SYNC_SLAVE). SYNC_SLAVE keeps the machine's name only,
    /// so IP is "" unless a caller sets it; the terminal writes HOSTS entries only for machines with an IP.
    /// </summary>
    public class GARROLIA_SyncMachine
    {
        public string Name = "";
        public string IP = "";
        public string HostType = "";

        public static List<GARROLIA_SyncMachine> GetSyncMachines()
        {
            List<GARROLIA_SyncMachine> list = new List<GARROLIA_SyncMachine>();
            using (SqlConnection conn = new SqlConnection(DAL.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT TERMINAL_NAME, HOST_TYPE FROM dbo.SYNC_SLAVE ORDER BY TERMINAL_NAME", conn))
            {
                conn.Open();
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        list.Add(new GARROLIA_SyncMachine
                        {
                            Name = r.IsDBNull(0) ? "" : r.GetString(0),
                            HostType = r.IsDBNull(1) ? "" : r.GetString(1)
                        });
                    }
                }
            }
            return list;
        }
    }
}
