/*
 * Reads, applies and stores network adapter settings, records Ethernet MAC addresses, and sets up
 * the weekly scheduled jobs for backup, key-state report mail, reboot and the data-protection
 * cleanup. Adapter reads and writes go to the helper service whenever IsHelperServiceActive
 * reports it running, and to NIConfig otherwise. Settings saved by WriteIPConfigToDB are read back
 * by GetNICConfigFromDB, which GetIP uses for disconnected adapters and SetNICsByDBValue uses to
 * reapply the stored settings. Each Set* scheduling method turns a seven-character day mask into a
 * named WeeklyTask, and the handlers it attaches do the actual work.
 */
using EVLELOR;
using EVLELOR.DataContexts;
using Dropsafe.Contracts;
using GalveLor;
using log4net.Config;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xaml;
using Task_Scheduler;
using GARROLIA_Air;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for frmMain.xaml
    /// </summary>
    public partial class frmMain : Window
    {

        /// <summary>
        /// Copies the PROP3 value of the SYS_VBA program parameter into GS.AllVBANums, replacing
        /// whatever was there.
        /// </summary>
        public static void GetAllVBANumsFromDB()
        {
            GS.AllVBANums = DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.SYS_VBA, 1);
        }

        /// <summary>
        /// Builds the adapter list from the helper service when it is active, copying each
        /// NIC_Data's four fields into a NIC, and otherwise returns the local NIConfig list as it
        /// is.
        /// </summary>
        public static List<NIC> GetNICList()
        {
            List<NIC> list = new List<NIC>();

            // The WCF client is created per call and disposed by the using block, so no connection
            // outlives this method.
            if (IsHelperServiceActive())
            {
                using (HelperServiceReference.HelperClient client = new HelperServiceReference.HelperClient())
                {
                    var hsList = client.GetNICList();
                    foreach (HelperServiceReference.NIC_Data nic in hsList)
                    {
                        NIC item = new NIC(nic.LogicalIndex, nic.PhysicalIndex, nic.PhysicalName, nic.FriendlyName);
                        list.Add(item);
                    }
                }
            }
            else
            {
                list = NIConfig.GetNICList();
            }
            return list;
        }

        /// <summary>
        /// Returns one adapter's settings from the live source; if the adapter has no usable
        /// address, it takes the address, mask, gateway and DNS from the database instead. The MAC
        /// address and the DHCP flag always come from the live query.
        /// </summary>
        public static void GetIP(int Index, out string ipAddress, out string MACAddress, out string subnet, out string gateway, out string[] dnses, out bool DHCP_Enabled, out bool Connected)
        {
            // The string outs start empty and the flags start false, so callers get defined values
            // even when neither source has data for this index.
            ipAddress = "";
            subnet = "";
            gateway = "";
            MACAddress = "";

            string[] ipAddresses = null;
            string[] subnetmasks = null;
            string[] gatewaysa = null;
            dnses = null;
            DHCP_Enabled = false;
            Connected = false;

            string nicNameTmp;
            string dnssTmp;
            bool DHCP_Enabled_FromDB;

            if (IsHelperServiceActive())
            {
                using (HelperServiceReference.HelperClient client = new HelperServiceReference.HelperClient())
                {
                    HelperServiceReference.IPConfig_Data nic = client.GetIPConfigofNIC(Index);
                    ipAddresses = nic.IPAddresses;
                    subnetmasks = nic.SubNetMasks;
                    gatewaysa = nic.GateWays;
                    dnses = nic.DNSs;
                    DHCP_Enabled = nic.DHCP_Enabled;
                    MACAddress = nic.MACAddress;
                }
            }
            else
            {
                NIConfig.GetIP(Index, out ipAddresses, out MACAddress, out subnetmasks, out gatewaysa, out dnses, out DHCP_Enabled);
            }

            if (ipAddresses == null || ipAddresses.Length == 0 || (ipAddresses.Length != 0 && ipAddresses[0] == "0.0.0.0")) // NIC disconnected
            {
                Connected = false;
                // If the database holds no record for this index, ipAddress, subnet and gateway
                // stay empty and dnses keeps whatever the live query returned. The stored DHCP
                // flag is read here but never copied to DHCP_Enabled.
                if (GetNICConfigFromDB(Index, out nicNameTmp, out DHCP_Enabled_FromDB, out ipAddress, out subnet, out gateway, out dnssTmp))
                {
                    dnses = dnssTmp.Split(',');
                }
            }
            else // NIC has IP adress, so it is connected to a network
            {
                // Only the first address, mask and gateway are returned; further entries from
                // multi-address adapters are dropped.
                Connected = true;
                ipAddress = GetStrfromArray(0, ipAddresses);
                subnet = GetStrfromArray(0, subnetmasks);
                gateway = GetStrfromArray(0, gatewaysa);
            }
        }

        /// <summary>
        /// Applies either DHCP or a static configuration through the same helper-or-local routing
        /// as GetIP. NICName is used only for logging, and the static values are passed through
        /// unchanged with no checks.
        /// </summary>
        public static void SetIP(int Index, string NICName, bool DHCPEnabled, string IpAddresses, string SubnetMask, string Gateway, string DnsSearchOrder, string FriendlyName)
        {
            TraceLog.Log.Info("Set NIC - Name:" + NICName + " | Index:" + Index);

            LastIPSetDate = DateTime.Now;

            try
            {

                // When DHCP is chosen, the address, mask, gateway and DNS arguments are ignored.
                if (IsHelperServiceActive())
                {
                    using (HelperServiceReference.HelperClient client = new HelperServiceReference.HelperClient())
                    {
                        if (DHCPEnabled)
                        {
                            TraceLog.Log.Info("Set DHCP");
                            client.SetNICtoDHCP(Index, FriendlyName);
                        }
                        else
                        {
                            TraceLog.Log.Info("            IP: " + IpAddresses);
                            TraceLog.Log.Info("    SubnetMask: " + SubnetMask);
                            TraceLog.Log.Info("       Gateway: " + Gateway);
                            TraceLog.Log.Info("           DNS: " + DnsSearchOrder);
                            client.SetNICtoStaticIP(Index, IpAddresses, SubnetMask, Gateway, DnsSearchOrder, FriendlyName);
                        }
                    }
                }
                else
                {
                    if (DHCPEnabled)
                    {
                        TraceLog.Log.Info("Set DHCP");
                        NIConfig.SetDHCP(Index, FriendlyName);
                    }
                    else
                    {
                        TraceLog.Log.Info("            IP: " + IpAddresses);
                        TraceLog.Log.Info("    SubnetMask: " + SubnetMask);
                        TraceLog.Log.Info("       Gateway: " + Gateway);
                        TraceLog.Log.Info("           DNS: " + DnsSearchOrder);
                        NIConfig.SetIP(Index, IpAddresses, SubnetMask, Gateway, DnsSearchOrder, FriendlyName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers get no sign that the change
                // failed.
                TraceLog.Log.Error("--- Exception!!! ---  SetIP ", ex);
            }
        }

        /// <summary>
        /// Saves one adapter's settings as six program-parameter rows in a block of ten keyed by
        /// the adapter index, which is the layout GetNICConfigFromDB reads back.
        /// </summary>
        public static void WriteIPConfigToDB(int Index, string NICName, bool DHCPEnabled, string IpAddresses, string SubnetMask, string Gateway, string DnsSearchOrder)
        {
            TraceLog.Log.Info("WriteIPConfigToDB - Name:" + NICName + " | Index:" + Index);

            // Each adapter gets its own block of ten parameter slots; for example, Index 3 uses
            // 230 for the name, 231 for the DHCP flag and 232 to 235 for address, mask, gateway
            // and DNS.
            int valueIndex = 200 + (Index * 10);
            try
            {
                DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, valueIndex, Index.ToString() + "_LAN_NIC_NAME", NICName, 0, 0, 0, DateTime.Now);
                DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, valueIndex + 1, Index.ToString() + "_LAN_DHCPENABLED", "", Convert.ToInt32(DHCPEnabled), 0, 0, DateTime.Now);
                // In DHCP mode the four static values are blanked, so a later read finds empty
                // strings instead of an old static configuration.
                if (DHCPEnabled)
                {
                    DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, valueIndex + 2, Index.ToString() + "_LAN_IP_ADDRESS", "", 0, 0, 0, DateTime.Now);
                    DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, valueIndex + 3, Index.ToString() + "_LAN_SUBNETMASK", "", 0, 0, 0, DateTime.Now);
                    DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, valueIndex + 4, Index.ToString() + "_LAN_GATEWAY", "", 0, 0, 0, DateTime.Now);
                    DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, valueIndex + 5, Index.ToString() + "_LAN_DNS", "", 0, 0, 0, DateTime.Now);
                }
                else
                {
                    DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, valueIndex + 2, Index.ToString() + "_LAN_IP_ADDRESS", IpAddresses, 0, 0, 0, DateTime.Now);
                    DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, valueIndex + 3, Index.ToString() + "_LAN_SUBNETMASK", SubnetMask, 0, 0, 0, DateTime.Now);
                    DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, valueIndex + 4, Index.ToString() + "_LAN_GATEWAY", Gateway, 0, 0, 0, DateTime.Now);
                    DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, valueIndex + 5, Index.ToString() + "_LAN_DNS", DnsSearchOrder, 0, 0, 0, DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                // The six writes are separate calls, so an exception partway through leaves the
                // earlier rows already saved.
                TraceLog.Log.Error("--- Exception!!! ---  WriteIPConfigToDB ", ex);
            }
        }

        /// <summary>
        /// Reapplies the stored configuration to every adapter that has a saved record, for example
        /// after start-up. Adapters without a stored name row are left unchanged.
        /// </summary>
        public static void SetNICsByDBValue()
        {
            // On machines whose names start with these two prefixes, the method returns before
            // touching any adapter.
            if (Environment.MachineName.StartsWith("DEVPC_A") || Environment.MachineName.StartsWith("DEVPC_B"))
            {
                return;
            }

            // The adapter list always comes from NIConfig here, even when the helper service is
            // active, although SetIP may still route the change through the helper.
            List<NIC> NICs = NIConfig.GetNICList(); // Available NICs

            foreach (NIC nic in NICs)
            {
                bool DHCPEnabled = false;
                string NICName = "";
                string IPAddress = "";
                string SubnetMask = "";
                string Gateway = "";
                string DNSs = "";

                try
                {
                    // The database is keyed by PhysicalIndex, the same index SetIP receives, so
                    // records must have been written with that index.
                    if (GetNICConfigFromDB(nic.PhysicalIndex, out NICName, out DHCPEnabled, out IPAddress, out SubnetMask, out Gateway, out DNSs))
                    {
                        SetIP(nic.PhysicalIndex, nic.PhysicalName, DHCPEnabled, IPAddress, SubnetMask, Gateway, DNSs, nic.FriendlyName);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.Error("--- Exception!!! ---  SetNICsByDBValue ", ex);
                }
            }
        }

        /// <summary>
        /// Reads the six parameter rows for one adapter and returns true only when the name row
        /// exists. Any other missing row leaves its default in place: false for DHCP, an empty
        /// string for the rest.
        /// </summary>
        public static bool GetNICConfigFromDB(int Index, out string NICName, out bool DHCPEnabled, out string IPAddress, out string SubnetMask, out string Gateway, out string DNSs)
        {
            bool Result = false;

            NICName = "";
            DHCPEnabled = false;
            IPAddress = "";
            SubnetMask = "";
            Gateway = "";
            DNSs = "";

            try
            {
                int valueIndex = 200 + (Index * 10);

                //NICName
                if (DAL.P_TBL_PRG_PARAMS_GETALL(GS.SYSGID, valueIndex, "", "", null, null, null, null).FirstOrDefault() != null)
                {
                    // The name row alone decides whether a record exists; for example, a record
                    // with a name but no IP row still returns true with an empty IPAddress.
                    Result = true;

                    //DHCPEnabled
                    P_TBL_PRG_PARAMS_GETResult DHCPGetResult = DAL.P_TBL_PRG_PARAMS_GETALL(GS.SYSGID, valueIndex + 1, "", "", null, null, null, null).FirstOrDefault();
                    if (DHCPGetResult != null)
                    {
                        // The DHCP flag is read from the numeric PROP3 field, while the text
                        // values below come from PROP2.
                        DHCPEnabled = Convert.ToBoolean(DHCPGetResult.PROP3);
                    }
                    //IPADDRESS
                    P_TBL_PRG_PARAMS_GETResult IPGetResult = DAL.P_TBL_PRG_PARAMS_GETALL(GS.SYSGID, valueIndex + 2, "", "", null, null, null, null).FirstOrDefault();
                    if (IPGetResult != null)
                    {
                        IPAddress = IPGetResult.PROP2;
                    }
                    //SubnetMask
                    P_TBL_PRG_PARAMS_GETResult SMGetResult = DAL.P_TBL_PRG_PARAMS_GETALL(GS.SYSGID, valueIndex + 3, "", "", null, null, null, null).FirstOrDefault();
                    if (SMGetResult != null)
                    {
                        SubnetMask = SMGetResult.PROP2;
                    }
                    //Gateway
                    P_TBL_PRG_PARAMS_GETResult GatewayGetResult = DAL.P_TBL_PRG_PARAMS_GETALL(GS.SYSGID, valueIndex + 4, "", "", null, null, null, null).FirstOrDefault();
                    if (GatewayGetResult != null)
                    {
                        Gateway = GatewayGetResult.PROP2;
                    }
                    //DNS
                    P_TBL_PRG_PARAMS_GETResult DNSResult = DAL.P_TBL_PRG_PARAMS_GETALL(GS.SYSGID, valueIndex + 5, "", "", null, null, null, null).FirstOrDefault();
                    if (DNSResult != null)
                    {
                        DNSs = DNSResult.PROP2;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("--- Exception!!! ---  GetNICConfigFromDB ", ex);
            }

            // If a database call throws, Result stays false, unless the name row had already been
            // found, in which case it is true with only part of the values filled in.
            return Result;
        }
        /// <summary>
        /// Stores each Ethernet adapter's name and MAC address as numbered variable pairs,
        /// NET_CNAME_n and NET_MACADD_n, counting from 1 in enumeration order.
        /// </summary>
        public static void SaveMACtoPRGVARs()
        {
            var index = 1;
            var NET_CNAME = "NET_CNAME_";
            var NET_MACADD = "NET_MACADD_";

            try
            {
                foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only Ethernet-type interfaces are stored, so wireless, loopback and tunnel
                    // adapters are skipped and do not use up a number.
                    if (n.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        // PhysicalAddress.ToString gives the hex bytes with no separators, for
                        // example 001122AABBCC.
                        var mac_adrs = n.GetPhysicalAddress().ToString();
                        DAL.P_VAR_S_SET(NET_CNAME + index, n.Name);
                        DAL.P_VAR_S_SET(NET_MACADD + index, mac_adrs);
                        // The counter moves only after both variables are written. Pairs with
                        // higher numbers left from an earlier run with more adapters are not
                        // removed.
                        index++;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so adapters not yet reached are not stored.
                App.Error("SaveMACtoPRGVARs - " + ex.Message);
            }
        }

        /// <summary>
        /// Schedules the AutoBackup weekly task from a day mask with Monday first, where only '1'
        /// marks a day on. An all-off mask deletes the task instead.
        /// </summary>
        public static void SetAutoBackup(string DayStr, int Hour, int Minute)
        {
            // Short masks are padded with '0', so "101" becomes "1010000" and schedules Monday and
            // Wednesday.
            DayStr = DayStr.PadRight(7, '0');
            // The task name used here is the key that DeleteTask removes, so it must match the
            // name given to the WeeklyTask below.
            if (DayStr == "0000000")
            {
                TaskScheduler.DeleteTask("AutoBackup");
                return;
            }

            List<DayOfWeek> DOWs = new List<DayOfWeek>();

            if (DayStr[0] == '1') DOWs.Add(DayOfWeek.Monday);
            if (DayStr[1] == '1') DOWs.Add(DayOfWeek.Tuesday);
            if (DayStr[2] == '1') DOWs.Add(DayOfWeek.Wednesday);
            if (DayStr[3] == '1') DOWs.Add(DayOfWeek.Thursday);
            if (DayStr[4] == '1') DOWs.Add(DayOfWeek.Friday);
            if (DayStr[5] == '1') DOWs.Add(DayOfWeek.Saturday);
            if (DayStr[6] == '1') DOWs.Add(DayOfWeek.Sunday);

            // create the task 
            WeeklyTask task = new WeeklyTask("AutoBackup", Hour, Minute, 0, DOWs.ToArray());
            // The handler is attached before the task is added, so the first firing already runs
            // the backup.
            task.OnEvent += OnAutoBackup;
            TaskScheduler.AddTask(task);
            TaskScheduler.Start();
        }

        /// <summary>
        /// Hands the backup to a BackgroundWorker so the scheduler's callback returns at once
        /// instead of blocking for the whole backup.
        /// </summary>
        static void OnAutoBackup(Task_Scheduler.Task task)
        {
            BackgroundWorker bw = new BackgroundWorker();

            bw.DoWork += bw_DoWork;

            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Builds a dated backup file name and starts an automatic backup. Errors are logged with
        /// their message only and go no further.
        /// </summary>
        static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var DateStr = DateTime.Now.ToString("yyyy_MM_dd");
                // The name has the form AKCSDBV10_AutoBackup_<SYSGID>_<yyyy_MM_dd>_.zip, so two
                // backups on the same day get the same file name.
                var fileName = "AKCSDBV10_AutoBackup_" + GS.SYSGID + "_" + DateStr + "_.zip";
                GARROLIA_Backup bp = new GARROLIA_Backup("BACKUP", fileName);
                // Whether the machine reboots after the backup is read from the
                // REBOOT_AFTER_BACKUP parameter each time the job runs, so changing it takes
                // effect without rescheduling.
                bp.RebootAfterBackup = Convert.ToBoolean(DAL.GetPrgParamPROP3("REBOOT_AFTER_BACKUP", 0));
                bp.StartBackup(GARROLIA_Backup.BackupType.Auto, true);
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("Backup BW error: " + ex.Message);
            }
        }

        /// <summary>
        /// Schedules the DailyReport task with the same day-mask rules as SetAutoBackup. It runs
        /// only on the days marked in the mask, not necessarily every day.
        /// </summary>
        public static void SetDailyReport(string DayStr, int Hour, int Minute)
        {
            DayStr = DayStr.PadRight(7, '0');
            if (DayStr == "0000000")
            {
                TaskScheduler.DeleteTask("DailyReport");
                return;
            }

            List<DayOfWeek> DOWs = new List<DayOfWeek>();

            if (DayStr[0] == '1') DOWs.Add(DayOfWeek.Monday);
            if (DayStr[1] == '1') DOWs.Add(DayOfWeek.Tuesday);
            if (DayStr[2] == '1') DOWs.Add(DayOfWeek.Wednesday);
            if (DayStr[3] == '1') DOWs.Add(DayOfWeek.Thursday);
            if (DayStr[4] == '1') DOWs.Add(DayOfWeek.Friday);
            if (DayStr[5] == '1') DOWs.Add(DayOfWeek.Saturday);
            if (DayStr[6] == '1') DOWs.Add(DayOfWeek.Sunday);

            // create the task 
            WeeklyTask task = new WeeklyTask("DailyReport", Hour, Minute, 0, DOWs.ToArray());
            task.OnEvent += OnDailyReport;
            TaskScheduler.AddTask(task);
            TaskScheduler.Start();
        }

        /// <summary>
        /// Runs SendDailyReport on a BackgroundWorker; the status string it returns is discarded
        /// here.
        /// </summary>
        static void OnDailyReport(Task_Scheduler.Task task)
        {
            BackgroundWorker bw = new BackgroundWorker();

            bw.DoWork += bw_DailyReport_DoWork;

            bw.RunWorkerAsync();
        }

        static void bw_DailyReport_DoWork(object sender, DoWorkEventArgs e)
        {
            SendDailyReport();
        }

        /// <summary>
        /// Builds an HTML table of key states, filters it by the configured report type, mails it
        /// to the alarm address and returns a status text: "OK.", the sender's last error, the
        /// exception message, or the missing-address notice.
        /// </summary>
        public static string SendDailyReport()
        {
            var result = "";
            App.Debug("Start Daily Report.");
            var mailResult = false;
            try
            {
                GS.LoadSMTPConfig();
                // Returning here skips the LAST_DAILY_REPORT record at the end, so a missing
                // address leaves the previous record unchanged.
                if (GS.Mail_Alarm_Email_Address.Trim() == "")
                {
                    result = "Missing email address.";
                    App.Debug(result);
                    return result;
                }
                // The registration name is looked up by machine name, and the subject joins the
                // report title, that name and the current short date and time.
                var regName = DAL.GetParamPROP2FromDB(PRG_PARAMS_Enum.ALIAS, System.Environment.MachineName);
                var subject = App.GlbStr.DailyReport + " - " + regName + " - " + CU.GetShortDateTimeStr(DateTime.Now);
                var body = new StringBuilder();
                // The report type is read again on every run, so a change in settings applies to
                // the next report without rescheduling.
                var reportType = (GARROLIA_DailyReport_Type)DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.DAILY_REPORT_TYPE, 1000);
                Int32? stateFilter = null;
                // A value matching none of the three cases leaves stateFilter null, so every row
                // is included, but the report-type line is left out of the body.
                switch (reportType)
                {
                    case GARROLIA_DailyReport_Type.Missing:
                        stateFilter = 0;
                        body.Append(App.GlbStr.ReportType + ": " + App.GlbStr.MissingKeys);
                        break;
                    case GARROLIA_DailyReport_Type.Returned:
                        stateFilter = 1;
                        body.Append(App.GlbStr.ReportType + ": " + App.GlbStr.ReturnedKeys);
                        break;
                    case GARROLIA_DailyReport_Type.All:
                        stateFilter = null;
                        body.Append(App.GlbStr.ReportType + ": " + App.GlbStr.All);
                        break;
                }
                body.Append("<br /><br />");
                // All key states come back in one page of int.MaxValue rows, and the filtering is
                // done below in memory.
                var stateList = DAL.P_WEB_OWNER_RES_STATE_GETALL(int.MaxValue, 1, null, null, null, "2");
                App.Debug("StateList cnt: " + stateList.Count, App.LOG_TYPE.TABLE_LOG);
                if (stateList.Count == 0)
                {
                    body.Append(App.GlbStr.Nodata);
                }
                else
                {
                    var actualRows = 0;
                    var trRows = new StringBuilder();
                    foreach (var item in stateList)
                    {
                        // Rows with a GID of zero or less are never reported, whatever the filter.
                        if (item.GID > 0)
                        {
                            if (stateFilter != null)
                            {
                                // STATE 0 selects missing keys and 1 selects returned keys; for
                                // example, with filter 0 and states 0, 1 and null, only the first
                                // row is kept.
                                if (item.STATE != null && item.STATE == stateFilter.Value)
                                {
                                    trRows.Append(GenTableRowForDailyReport(item));
                                    actualRows++;
                                }
                            }
                            else
                            {
                                trRows.Append(GenTableRowForDailyReport(item));
                                actualRows++;
                            }
                        }
                    }
                    // The header row is written only when at least one row passed the filter;
                    // otherwise the body shows the no-data text.
                    if (actualRows > 0)
                    {
                        body.Append("<table cellpadding=\"5\">");
                        body.Append("<tr>");
                        body.Append("<th>" + App.GlbStr.Key + "</th>");
                        body.Append("<th>" + App.GlbStr.State + "</th>");
                        body.Append("<th>" + App.GlbStr.Pos + "</th>");
                        body.Append("<th>" + App.GlbStr.Date + "</th>");
                        body.Append("<th>" + App.GlbStr.Username + "</th>");
                        body.Append("</tr>");
                        body.Append(trRows.ToString());
                        body.Append("</table>");
                    }
                    else
                    {
                        body.Append(App.GlbStr.Nodata);
                    }
                }
                App.Debug("Daily report mail body: " + body.ToString(), App.LOG_TYPE.TABLE_LOG);
                // SMTP settings come from the LoadSMTPConfig call at the start, so changes to them
                // take effect on every run.
                var sender = new EMailSender(GS.SMTP_Server, GS.SMTP_Port, GS.SMTP_UseSSL,
                    GS.SMTP_Username, GS.SMTP_Password, GS.SMTP_Sender_Account, GS.SMTP_Sender_Psw, GS.SMTP_SkipCertError);
                sender.AddToAddress(GS.Mail_Alarm_Email_Address, GS.Mail_Alarm_Email_Address);
                mailResult = sender.SendMails(subject, body.ToString(), true);
                // On failure the sender's LastError text becomes the return value, so callers show
                // the SMTP error rather than a generic message.
                result = mailResult ? "OK." : sender.LastError;
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("DailyReport BW error: " + ex.Message);
                result = ex.Message;
            }
            // Written after the try block, so the outcome is recorded even when an exception
            // occurred: 1 after a successful send, 0 otherwise.
            DAL.P_TBL_PRG_VARS_ADDMOD(GS.SYSGID, "LAST_DAILY_REPORT", "", Convert.ToInt32(mailResult), 0, DateTime.Now);
            return result;
        }

        /// <summary>
        /// Makes one table row whose five cells follow the header order: key name, state, position
        /// built from A_VBA and A_CHN, change date and owner name.
        /// </summary>
        private static string GenTableRowForDailyReport(P_WEB_OWNER_RES_STATE_GETALLResult ResState)
        {
            var res = new StringBuilder();
            res.Append("<tr>");
            res.Append("<td>" + ResState.NAME + "</td>");
            res.Append("<td>" + ResState.RES_STATE + "</td>");
            res.Append("<td>" + GetKP_Str(ResState.A_VBA, ResState.A_CHN) + "</td>");
            DateTime? localDT = null;
            if (ResState.MOD_DATE != null)
            {
                // ToLocalTime treats a DateTime of Unspecified kind as UTC, so stored dates are
                // shown shifted to the terminal's time zone.
                localDT = ResState.MOD_DATE.Value.ToLocalTime();
            }
            res.Append("<td>" + CU.GetLongDateTimeStr(localDT) + "</td>");
            res.Append("<td>" + ResState.OWNER_NAME + "</td>");
            res.Append("</tr>");
            return res.ToString();
        }

        /// <summary>
        /// Schedules the AutoReboot task with the same day-mask rules; an all-off mask removes the
        /// reboot task.
        /// </summary>
        public static void SetAutoReboot(string DayStr, int Hour, int Minute)
        {
            DayStr = DayStr.PadRight(7, '0');
            if (DayStr == "0000000")
            {
                TaskScheduler.DeleteTask("AutoReboot");
                return;
            }

            List<DayOfWeek> DOWs = new List<DayOfWeek>();

            if (DayStr[0] == '1') DOWs.Add(DayOfWeek.Monday);
            if (DayStr[1] == '1') DOWs.Add(DayOfWeek.Tuesday);
            if (DayStr[2] == '1') DOWs.Add(DayOfWeek.Wednesday);
            if (DayStr[3] == '1') DOWs.Add(DayOfWeek.Thursday);
            if (DayStr[4] == '1') DOWs.Add(DayOfWeek.Friday);
            if (DayStr[5] == '1') DOWs.Add(DayOfWeek.Saturday);
            if (DayStr[6] == '1') DOWs.Add(DayOfWeek.Sunday);

            // create the task 
            WeeklyTask task = new WeeklyTask("AutoReboot", Hour, Minute, 0, DOWs.ToArray());
            task.OnEvent += OnAutoReboot;
            TaskScheduler.AddTask(task);
            TaskScheduler.Start();
        }

        /// <summary>
        /// Logs the time, requests a system reboot and then shuts down the application.
        /// </summary>
        static void OnAutoReboot(Task_Scheduler.Task task)
        {
            TraceLog.Log.Debug("Scheduled auto reboot on: " + DateTime.Now.ToString(GS.ShortDateTimeFormatStr));
            // The reboot is requested before the application shuts down, so it is already pending
            // when the application closes.
            Win32Tools.Reboot();
            Application.Current.Shutdown();
        }

        // GDPR ##############################################

        public static void SetGDPRTask(string DayStr, int Hour, int Minute)
        {
            // Schedules the GDPR task from the same day mask; "0000000" or an empty string deletes
            // the task, and short masks are padded with '0'.
            DayStr = DayStr.PadRight(7, '0');
            if (DayStr == "0000000")
            {
                TaskScheduler.DeleteTask("GDPR");
                return;
            }

            List<DayOfWeek> DOWs = new List<DayOfWeek>();

            if (DayStr[0] == '1') DOWs.Add(DayOfWeek.Monday);
            if (DayStr[1] == '1') DOWs.Add(DayOfWeek.Tuesday);
            if (DayStr[2] == '1') DOWs.Add(DayOfWeek.Wednesday);
            if (DayStr[3] == '1') DOWs.Add(DayOfWeek.Thursday);
            if (DayStr[4] == '1') DOWs.Add(DayOfWeek.Friday);
            if (DayStr[5] == '1') DOWs.Add(DayOfWeek.Saturday);
            if (DayStr[6] == '1') DOWs.Add(DayOfWeek.Sunday);

            // create the task 
            WeeklyTask task = new WeeklyTask("GDPR", Hour, Minute, 0, DOWs.ToArray());
            // OnGDPR runs on each day marked in the mask, at the given hour and minute.
            task.OnEvent += OnGDPR;
            TaskScheduler.AddTask(task);
            TaskScheduler.Start();
        }

    }
}
