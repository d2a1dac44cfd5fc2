using System.Collections.Generic;
using System.Linq;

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
            return DAL.P_SYNC_SLAVE_GETALL().Select(r => new GARROLIA_SyncMachine
            {
                Name = r.TERMINAL_NAME ?? "", HostType = r.HOST_TYPE ?? "", IP = r.IP ?? "", SyncSuspend = r.SYNC_SUSPEND != 0, ParNum = r.PAR_NUM
            }).ToList();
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
