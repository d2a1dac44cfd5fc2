using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>The data-layer calls of the terminal's database and sync setup pages.</summary>
    public static partial class DAL
    {
        /// <summary>Active and deleted row counts of the main tables.</summary>
        public static List<P_INFO_COUNTSResult> P_INFO_COUNTS()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_INFO_COUNTS().ToList();
            }
        }

        /// <summary>Registers a machine for synchronization: 1 added, 0 already known (host type updated).</summary>
        public static int P_SYNC_SLAVE_ADD(string TERMINAL_NAME, string HOST_TYPE)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_SYNC_SLAVE_ADD(TERMINAL_NAME, HOST_TYPE);
            }
        }

        /// <summary>Sets SYNC_STAT (and LOG_BIN, null keeps it) of a sync machine; returns the number of machines triggered.</summary>
        public static int P_SYNC_TRIGGER_MACHINE(string TERMINAL_NAME, int? SYNC_STAT, int? LOG_BIN)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_SYNC_TRIGGER_MACHINE(TERMINAL_NAME, SYNC_STAT, LOG_BIN);
            }
        }

        /// <summary>Saves a sync machine (PAR_NUM &lt;= 0: new); returns its PAR_NUM, -1 without a name.</summary>
        public static int P_SYNC_SLAVE_ADDMOD(int PAR_NUM, string TERMINAL_NAME, string IP, int SYNC_SUSPEND, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_SYNC_SLAVE_ADDMOD(PAR_NUM, TERMINAL_NAME, IP, SYNC_SUSPEND, LM_OPER_GID, LM_OPER_ID);
            }
        }

        /// <summary>The sync machines, by name.</summary>
        public static List<P_SYNC_SLAVE_GETALLResult> P_SYNC_SLAVE_GETALL()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_SYNC_SLAVE_GETALL().ToList();
            }
        }

        /// <summary>Removes a sync machine and its waiting changes; returns the number of machines removed.</summary>
        public static int P_SYNC_SLAVE_DELETE(string TERMINAL_NAME)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_SYNC_SLAVE_DELETE(TERMINAL_NAME);
            }
        }
    }
}
