/*
 * The WCF client of the terminal's Helper service (a Windows service on the terminal that does the work needing
 * administrator rights: network adapters, HOSTS file, date and time, NTP, services). This is the client side only:
 * the contract of the operations the terminal calls and their data, and the HelperClient proxy. The service itself
 * is a host the terminal reaches at the endpoint of App.config ("NetNamedPipeBinding_IHelper"); where it is not
 * running, IsHelperServiceActive finds that and the terminal does the work itself.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GARROLIA_Term.HelperServiceReference
{
    [DataContract(Name = "NIC_Data", Namespace = "http://schemas.datacontract.org/2004/07/GARROLIA_Helper")]
    public class NIC_Data
    {
        [DataMember] public int LogicalIndex { get; set; }
        [DataMember] public int PhysicalIndex { get; set; }
        [DataMember] public string PhysicalName { get; set; }
        [DataMember] public string FriendlyName { get; set; }
    }

    [DataContract(Name = "IPConfig_Data", Namespace = "http://schemas.datacontract.org/2004/07/GARROLIA_Helper")]
    public class IPConfig_Data
    {
        [DataMember] public string[] IPAddresses { get; set; }
        [DataMember] public string[] SubNetMasks { get; set; }
        [DataMember] public string[] GateWays { get; set; }
        [DataMember] public string[] DNSs { get; set; }
        [DataMember] public bool DHCP_Enabled { get; set; }
        [DataMember] public string MACAddress { get; set; }
    }

    [DataContract(Name = "IPandHOST", Namespace = "http://schemas.datacontract.org/2004/07/GARROLIA_Helper")]
    public class IPandHOST
    {
        [DataMember] public string NAME { get; set; }
        [DataMember] public string IP { get; set; }
    }

    /// <summary>The error of the service's last failed operation.</summary>
    [DataContract(Name = "ErrorData", Namespace = "http://schemas.datacontract.org/2004/07/GARROLIA_Helper")]
    public class ErrorData
    {
        [DataMember] public string Message { get; set; }
    }

    [ServiceContract(ConfigurationName = "HelperServiceReference.IHelper")]
    public interface IHelper
    {
        [OperationContract] string GetVersion();
        [OperationContract] ErrorData GetLastError();
        [OperationContract] NIC_Data[] GetNICList();
        [OperationContract] IPConfig_Data GetIPConfigofNIC(int Index);
        [OperationContract] bool SetNICtoDHCP(int Index, string FriendlyName);
        [OperationContract] bool SetNICtoStaticIP(int Index, string IPAddresses, string SubnetMask, string Gateway, string DNSSearchOrder, string FriendlyName);
        [OperationContract] bool SetHOSTSList(IPandHOST[] List, bool ClearOthers);
        [OperationContract] bool SetIPandHOST(IPandHOST Item);
        [OperationContract] bool DelIPandHOSTByName(string Name);
        [OperationContract] bool SetNTPServer(string Server);
        [OperationContract] bool RefreshDateTimeFromNTP();
        [OperationContract] bool SetDateAndTime(DateTime Date);
        [OperationContract] bool SetTimeZone(string TimeZoneID);
        [OperationContract] bool RestartService(string ServiceName);
        [OperationContract] bool StopService(string ServiceName);
        [OperationContract] bool StartService(string ServiceName);
    }

    /// <summary>The proxy: one channel per instance, closed by Dispose (the callers use it in a using block).</summary>
    public class HelperClient : ClientBase<IHelper>, IHelper
    {
        public HelperClient() : base("NetNamedPipeBinding_IHelper") { }

        public string GetVersion() { return Channel.GetVersion(); }
        public ErrorData GetLastError() { return Channel.GetLastError(); }
        public NIC_Data[] GetNICList() { return Channel.GetNICList(); }
        public IPConfig_Data GetIPConfigofNIC(int Index) { return Channel.GetIPConfigofNIC(Index); }
        public bool SetNICtoDHCP(int Index, string FriendlyName) { return Channel.SetNICtoDHCP(Index, FriendlyName); }
        public bool SetNICtoStaticIP(int Index, string IPAddresses, string SubnetMask, string Gateway, string DNSSearchOrder, string FriendlyName) { return Channel.SetNICtoStaticIP(Index, IPAddresses, SubnetMask, Gateway, DNSSearchOrder, FriendlyName); }
        public bool SetHOSTSList(IPandHOST[] List, bool ClearOthers) { return Channel.SetHOSTSList(List, ClearOthers); }
        public bool SetIPandHOST(IPandHOST Item) { return Channel.SetIPandHOST(Item); }
        public bool DelIPandHOSTByName(string Name) { return Channel.DelIPandHOSTByName(Name); }
        public bool SetNTPServer(string Server) { return Channel.SetNTPServer(Server); }
        public bool RefreshDateTimeFromNTP() { return Channel.RefreshDateTimeFromNTP(); }
        public bool SetDateAndTime(DateTime Date) { return Channel.SetDateAndTime(Date); }
        public bool SetTimeZone(string TimeZoneID) { return Channel.SetTimeZone(TimeZoneID); }
        public bool RestartService(string ServiceName) { return Channel.RestartService(ServiceName); }
        public bool StopService(string ServiceName) { return Channel.StopService(ServiceName); }
        public bool StartService(string ServiceName) { return Channel.StartService(ServiceName); }
    }
}
