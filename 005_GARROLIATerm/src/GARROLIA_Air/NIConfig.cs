/*
 * Reads and changes the IPv4 settings of Windows network adapters. GetNICList lists adapters from
 * WMI as NIC objects. Each kept adapter gets a logical LAN number counting up from 1, plus its WMI
 * Index as PhysicalIndex and its connection name as FriendlyName. The index-based SetIP and
 * SetDHCP use that Index to find a Win32_NetworkAdapterConfiguration instance when the OS major
 * version is 5. Otherwise they pass FriendlyName to elevated netsh runs, each waited on before the
 * next starts. GetIP reads the configuration back by the same Index, while the caption-based
 * overloads match adapters by WMI Caption instead.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Management;
using System.Diagnostics;




namespace GARROLIA_Air
{
    /// <summary>
    /// Holder for one adapter as built by GetNICList; the setters only store a changed value and
    /// trigger nothing else.
    /// </summary>
    public class NIC
    {
        public string LogicalName
        {
            get
            {
                // With the parameterless constructor the index keeps its -1 default and this reads
                // "LAN -1"; GetNICList numbers from 1, so its first entry reads "LAN 1".
                return "LAN " + _LogicalIndex.ToString();
            }
        }

        public int LogicalIndex
        {
            get
            {
                return _LogicalIndex;
            }
            set
            {
                if (_LogicalIndex != value)
                {
                    _LogicalIndex = value;
                }
            }
        }

        public string PhysicalName
        {
            get
            {
                return _PhysicalName;
            }
            set
            {
                if (_PhysicalName != value)
                {
                    _PhysicalName = value;
                }
            }
        }

        /// <summary>
        /// Holds the adapter's connection name, which the netsh commands place inside name="...".
        /// </summary>
        public string FriendlyName
        {
            get
            {
                return _FriendlyName;
            }
            set
            {
                if (_FriendlyName != value)
                {
                    _FriendlyName = value;
                }
            }
        }

        /// <summary>
        /// Holds the Win32_NetworkAdapter Index, the value the index-based SetIP, SetDHCP and GetIP
        /// compare with Win32_NetworkAdapterConfiguration's Index.
        /// </summary>
        public int PhysicalIndex
        {
            get
            {
                return _PhysicalIndex;
            }
            set
            {
                if (_PhysicalIndex != value)
                {
                    _PhysicalIndex = value;
                }
            }
        }

        /// <summary>
        /// Neither constructor nor GetNICList fills this, so it stays empty unless a caller sets
        /// it.
        /// </summary>
        public string MAC_Address
        {
            get
            {
                return _MAC_Address;
            }
            set
            {
                if (_MAC_Address != value)
                {
                    _MAC_Address = value;
                }
            }
        }


        private int _LogicalIndex = -1;
        private string _PhysicalName = "";
        private int _PhysicalIndex;
        private string _FriendlyName = "";
        private string _MAC_Address = "";

        public NIC() { }

        public NIC(int LogicalIndex, int PhysicalIndex, string PhysicalName, string FriendlyName)
        {
            _LogicalIndex = LogicalIndex;
            _PhysicalName = PhysicalName;
            _PhysicalIndex = PhysicalIndex;
            _FriendlyName = FriendlyName;
        }

    }

    public class NIConfig
    {

        #region 전역 enum 선언
        /// <summary>
        /// The Set methods test only for XP, so Unknown takes the same netsh branch as the newer
        /// versions.
        /// </summary>
        private enum OS_Type
        {
            Unknown
            ,XP
            ,Vis_7_81_10
        }
        #endregion

        #region Set DHCP Functions

        /// <summary>
        /// Enables DHCP on every IP-enabled adapter whose Caption equals nicName, without stopping
        /// at the first match as the caption-based SetIP does.
        /// </summary>
        public static void SetDHCP(string nicName)
        {
            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();
            
            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["IPEnabled"] && objMO["Caption"].Equals(nicName))
                {
                    SetDHCPonMO(objMO);
                }
            }
        }

        /// <summary>
        /// Index is used only on the XP branch and FriendlyName only on the netsh branch, so
        /// callers pass both.
        /// </summary>
        public static void SetDHCP(int Index, string FriendlyName)
        {
            if (GetOSType() == OS_Type.XP)
            {
                ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection objMOC = objMC.GetInstances();

                foreach (ManagementObject objMO in objMOC)
                {
                    if ((bool)objMO["IPEnabled"] && Convert.ToInt32(objMO["Index"]) == Index)
                    {
                        SetDHCPonMO(objMO);
                    }
                }
            }
            else
            {
                SetDHCP_81(FriendlyName);
            }
        }

        private static void SetDHCPonMO(ManagementObject mo)
        {
            // The parameters are built before EnableDHCP runs; the null search order makes the
            // later call clear any static DNS list.
            ManagementBaseObject objdns = mo.GetMethodParameters("SetDNSServerSearchOrder");
            objdns["DNSServerSearchOrder"] = null;
            mo.InvokeMethod("EnableDHCP", null, null);
            mo.InvokeMethod("SetDNSServerSearchOrder", objdns, null);
        }

        #endregion

        #region Set IP Functions

        /// <summary>
        /// Stops at the first IP-enabled adapter with a matching Caption; if none matches, nothing
        /// changes and no error is raised.
        /// </summary>
        public static void SetIP(string nicName, string IpAddresses, string SubnetMask, string Gateway, string DnsSearchOrder)
        {
            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();

            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["IPEnabled"] && objMO["Caption"].Equals(nicName))
                {
                    SetIPonNIC(IpAddresses, SubnetMask, Gateway, DnsSearchOrder, objMO);
                    break;
                }
            }
        }
        
        public static void SetIP(int Index, string IpAddresses, string SubnetMask, string Gateway, string DnsSearchOrder,string FriendlyName)
        {
            if (GetOSType() == OS_Type.XP)
            {
                ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection objMOC = objMC.GetInstances();

                foreach (ManagementObject objMO in objMOC)
                {
                    if ((bool)objMO["IPEnabled"] && Convert.ToInt32(objMO["Index"]) == Index)
                    {
                        SetIPonNIC(IpAddresses, SubnetMask, Gateway, DnsSearchOrder, objMO);
                        break;
                    }
                }
            }

            else  //7버전
            {
                string[] DNSarr = DnsSearchOrder.Split(',');
                
                // Address, mask and gateway are set first; each DNS call then runs only if its
                // entry is non-blank, so an empty string leaves DNS as it was. The bool results
                // are not read, so one step returning false does not stop the next.
                SetStaticIP81(FriendlyName, IpAddresses, SubnetMask, Gateway);
                
                if (DNSarr.Length > 0 && DNSarr[0].Trim() != "")
                {
                    SetDNS1_81(FriendlyName, DNSarr[0].Trim());
                }

                if (DNSarr.Length > 1 && DNSarr[1].Trim() != "")
                {
                    SetDNS2_81(FriendlyName, DNSarr[1].Trim());
                }
               
            }
        }

        /// <summary>
        /// Returns false if the value holds a double quote, or any whitespace when allowSpaces is
        /// false; null passes. Names sit inside quotes in the netsh command and may hold spaces,
        /// while addresses are bare tokens that a space would split.
        /// </summary>
        private static bool IsSafeArgument(string value, bool allowSpaces)
        {
            if (value == null)
            {
                return true;
            }

            foreach (char ch in value)
            {
                if (ch == '"' || (!allowSpaces && char.IsWhiteSpace(ch)))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool SetStaticIP81(string FriendlyName, string IP, string SubnetMask, string GateWay)
        {
            if (!IsSafeArgument(FriendlyName, true) || !IsSafeArgument(IP, false)
                || !IsSafeArgument(SubnetMask, false) || !IsSafeArgument(GateWay, false))
            {
                return false;
            }

            string arg = @"interface ipv4 set address name=""" + FriendlyName + @""" static " + IP + @" " + SubnetMask + @" " + GateWay;
            // UseShellExecute is needed for the runas verb, which asks Windows to start netsh
            // elevated; if starting fails, for instance when the prompt is declined, Process.Start
            // throws and the catch returns false.
            ProcessStartInfo info = new ProcessStartInfo()
            {
                UseShellExecute = true,
                WorkingDirectory = @"C:\Windows\System32",
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = @"netsh",
                Verb = "runas",
                Arguments = arg
            };

            try
            {
                RunAndWait(info);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool SetDNS1_81(string FriendlyName, string DNS1)
        {
            if (!IsSafeArgument(FriendlyName, true) || !IsSafeArgument(DNS1, false))
            {
                return false;
            }

            // Sets the first DNS server; SetIP calls SetDNS2_81 only after this one.
            string arg = @"interface ipv4 set dns name=""" + FriendlyName + @""" static " + DNS1;
            ProcessStartInfo info = new ProcessStartInfo()
            {
                UseShellExecute = true,
                WorkingDirectory = @"C:\Windows\System32",
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = @"netsh",
                Verb = "runas",
                Arguments = arg
            };

            try
            {
                RunAndWait(info);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool SetDNS2_81(string FriendlyName, string DNS2)
        {
            if (!IsSafeArgument(FriendlyName, true) || !IsSafeArgument(DNS2, false))
            {
                return false;
            }

            // Same command as SetDNS1_81 with index=2 appended for the second position.
            string arg = @"interface ipv4 set dns name=""" + FriendlyName + @""" static " + DNS2 + @" index=2";
            ProcessStartInfo info = new ProcessStartInfo()
            {
                UseShellExecute = true,
                WorkingDirectory = @"C:\Windows\System32",
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = @"netsh",
                Verb = "runas",
                Arguments = arg
            };

            try
            {
                RunAndWait(info);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Waiting makes each netsh step finish before the next starts. Process.Start can return
        /// null when no new process is started, and then there is nothing to wait for.
        /// </summary>
        private static void RunAndWait(ProcessStartInfo info)
        {
            using (Process p = Process.Start(info))
            {
                if (p != null)
                {
                    p.WaitForExit();
                }
            }
        }

        private static bool SetDHCP_81(string FriendlyName)
        {
            if (!IsSafeArgument(FriendlyName, true))
            {
                return false;
            }

            // The first command switches the address to DHCP and the second the DNS servers; one
            // ProcessStartInfo is reused with its Arguments swapped.
            string arg1 = @"interface ipv4 set address name=""" + FriendlyName + @""" source=dhcp";
            string arg2 = @"interface ipv4 set dnsservers name=""" + FriendlyName + @""" source=dhcp";
            ProcessStartInfo info = new ProcessStartInfo()
            {
                UseShellExecute = true,
                WorkingDirectory = @"C:\Windows\System32",
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = @"netsh",
                Verb = "runas",
                Arguments = arg1
            };

            try
            {
                RunAndWait(info);
                // Runs only after the address command has exited; if the first run throws, the DNS
                // command never starts.
                info.Arguments = arg2;
                RunAndWait(info);
                return true;
            }
            catch
            {
                return false;
            }
            
        }

        /// <summary>
        /// All three parameter objects are filled before any method is invoked, then the address,
        /// gateway and DNS calls run in that order. IpAddresses and DnsSearchOrder are split on
        /// commas into several values, while the mask and gateway each go as a one-element array,
        /// the gateway with cost metric 1.
        /// </summary>
        private static void SetIPonNIC(string IpAddresses, string SubnetMask, string Gateway, string DnsSearchOrder, ManagementObject mo)
        {
            ManagementBaseObject setIP;
            ManagementBaseObject setGateway;
            ManagementBaseObject setDNS;

            setIP = mo.GetMethodParameters("EnableStatic");
            setGateway = mo.GetMethodParameters("SetGateways");
            setDNS = mo.GetMethodParameters("SetDNSServerSearchOrder");

            setGateway["DefaultIPGateway"] = new string[] { Gateway };
            setGateway["GatewayCostMetric"] = new int[] { 1 };

            setIP["IPAddress"] = IpAddresses.Split(',');
            setIP["SubnetMask"] =  new string[] { SubnetMask };



            setDNS["DNSServerSearchOrder"] = DnsSearchOrder.Split(',');
            mo.InvokeMethod("EnableStatic", setIP, null);
            mo.InvokeMethod("SetGateways", setGateway, null);
            mo.InvokeMethod("SetDNSServerSearchOrder", setDNS, null);
        }
        #endregion

        #region Get IP Functions

        /// <summary>
        /// Every out value gets a default first, so when no IP-enabled adapter has this Index the
        /// caller receives null arrays, an empty MAC and DHCP false.
        /// </summary>
        public static void GetIP(int Index, out string[] ipAddresses,out string MACAddress,out string[] subnets,out string[] gateways,out string[] dnses,out bool DHCP_Enabled)
        {
            ipAddresses = null;
            subnets = null;
            gateways = null;
            dnses = null;
            DHCP_Enabled = false;
            MACAddress = "";

            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();
            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["ipEnabled"] && Convert.ToInt32(objMO["Index"]) == Index)
                {
                    GetIPfromMO(out ipAddresses, out MACAddress, out subnets, out gateways, out dnses, out DHCP_Enabled, objMO);
                    break;
                }
            }
        }

        

        /// <summary>
        /// Copies WMI properties by direct cast; a null property value casts to a null array rather
        /// than an empty one.
        /// </summary>
        private static void GetIPfromMO(out string[] ipAddresses, out string MACAddress, out string[] subnets, out string[] gateways, out string[] dnses, out bool DHCP_Enabled, ManagementObject mo)
        {
            DHCP_Enabled = (bool)mo["DHCPEnabled"];
            ipAddresses = (string[])mo["IPAddress"];
            MACAddress = (string)mo["MACAddress"];
            subnets = (string[])mo["IPSubnet"];
            gateways = (string[])mo["DefaultIPGateway"];
            dnses = (string[])mo["DNSServerSearchOrder"];

        }

        #endregion

        #region Get NIC List
        /// <summary>
        /// NIC의 이름과 Physical Index, LOGICAL Index를 가져온다.
        /// </summary>
        /// <returns></returns>
        public static List<NIC> GetNICList()
        {
            List<NIC> lst = new List<NIC>();

            ManagementClass nic = new ManagementClass("Win32_NetworkAdapter");
            ManagementObjectCollection nicList = nic.GetInstances();
            // Counts only adapters that pass the filter, so numbering has no gaps: if the first
            // WMI adapter lacks a connection ID and the next two pass, they become LAN 1 and LAN
            // 2.
            int LogicalIndex = 1;
            foreach (ManagementObject nicInfo in nicList)
            {
                // An adapter is listed only with a connection status, an Index and a connection
                // ID; the ID becomes FriendlyName for the netsh paths.
                if (nicInfo.GetPropertyValue("NetConnectionStatus") != null 
                    && nicInfo.GetPropertyValue("Index") != null 
                    && nicInfo.GetPropertyValue("Netconnectionid") != null)
                {
                    lst.Add(new NIC(LogicalIndex,
                                        Convert.ToInt32(nicInfo.GetPropertyValue("Index")),
                                        Convert.ToString(nicInfo.GetPropertyValue("name")),
                                        Convert.ToString(nicInfo.GetPropertyValue("Netconnectionid")))
                                        );
                    LogicalIndex++;
                }
            }
            return lst;
        }
        #endregion



        private static OS_Type GetOSType()
        {
            // Major 5 selects the WMI path and any higher major the netsh path; for example
            // version 6.1 gives major 6 and so Vis_7_81_10.
            int major = Environment.OSVersion.Version.Major;
            if (major == 5)
            {
                return OS_Type.XP;
            }
            else if (major > 5)
            {
                return OS_Type.Vis_7_81_10;
            }
            else
            {
                return OS_Type.Unknown;
            }
        }


    }
}
