/*
 * Edits a single sync machine record (name, optional IP address and a suspend flag) shared through
 * App.EditSyncMachine, and tests whether that machine can be reached. Page_Loaded binds ActSM to
 * the shared record and ShowParams copies it into the controls. The input handlers validate values
 * as they are entered, and btnSave_Click validates them again before writing ActSM and saving it.
 * After a successful save, the name and IP are passed to the helper service's SetIPandHOST.
 * TestConnection resolves or parses the address, pings it, then CheckPorts tries a TCP connect to
 * each port in CheckPortNumbers, logging every step through AddMsg.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using EVLELOR;
using LanlezaWPF;

using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace GARROLIA_Term.Pages.Menu.Setup.Sync
{
    /// <summary>
    /// Interaction logic for pageSyncMachineEdit.xaml
    /// </summary>
    public partial class pageSyncMachineEdit : Page
    {
        string LBR = Environment.NewLine;
        /// <summary>
        /// CheckPorts tries these ports in this order, each one independently of the others.
        /// </summary>
        int[] CheckPortNumbers = new int[] { 80, 9030,9031 };

        #region MsgDisp


        private Action EmptyDelegate = delegate () { };

        #endregion


        /// <summary>
        /// After Page_Loaded this refers to the same instance as App.EditSyncMachine, so
        /// assignments in btnSave_Click also change the shared record.
        /// </summary>
        private GARROLIA_SyncMachine ActSM;

        public pageSyncMachineEdit()
        {
            InitializeComponent();
        }

        private void TbName_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Default prefill for the dialog when the name box is empty; otherwise the current
            // trimmed name is offered.
            string SampleMachineName = "IQKEYCBNT1";
            if(tbName.Text.Trim() != "")
            {
                SampleMachineName = tbName.Text.Trim();
            }
            InputData ID = new InputData(App.GlbStr.Entermachinename,
                                          "",
                                          SampleMachineName,
                                          "",
                                          "",
                                          InputDataType.tString,
                                          "",
                                          true);
            frmMain.GetData(ref ID, WriteType.Upper);
            string InputValue = ID.Value.Trim();
            // This computer's own name is rejected and the box is cleared.
            if(InputValue == Environment.MachineName)
            {
                frmMain.GetConfirmation(App.GlbStr.WrongMachineName, DialogType.tOk, MessageType.tError);
                tbName.Text = "";
            }
            else
            {
                tbName.Text = InputValue;

                // An invalid host name is kept in the box but reported. Uri.CheckHostName also
                // returns Unknown for an empty string, so an empty input shows the error too.
                // btnSave_Click repeats this check before saving.
                if (Uri.CheckHostName(InputValue) == UriHostNameType.Unknown)
                {
                    frmMain.GetConfirmation(App.GlbStr.WrongMachineName, DialogType.tOk, MessageType.tError);
                }
            }

            CheckButtons();
        }

        private void TbIPAddress_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData ID = new InputData(App.GlbStr.IPAddress,
                                          "",
                                          tbIPAddress.Text,
                                          "",
                                          "",
                                          InputDataType.tIP,
                                          "",
                                          true);


            frmMain.GetData(ref ID, WriteType.Upper);
            string InputValue = ID.Value.Trim();
            tbIPAddress.Text = InputValue;

            // An empty IP is allowed; TestConnection then resolves the name through DNS instead.
            if (InputValue != "")
            {
                IPAddress ipParseVal;
                // A successful parse replaces the text with its canonical form; for example,
                // "10.1" parses as 10.0.0.1. An unparsable value stays in the box and only an
                // error dialog is shown.
                if (IPAddress.TryParse(InputValue, out ipParseVal))
                {
                    tbIPAddress.Text = ipParseVal.ToString();
                }
                else
                {
                    frmMain.GetConfirmation(App.GlbStr.InvalidIPAddress, DialogType.tOk, MessageType.tError);
                }
            }
        }

        private void BtnTestConnection_Click(object sender, RoutedEventArgs e)
        {
            TestConnection();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SyncSetup);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Validation is repeated here because the box text may not have gone through the input
            // handlers, for example values loaded by ShowParams.
            string SMName = tbName.Text.Trim();
            
            if (SMName == "")
            {
                frmMain.GetConfirmation(App.GlbStr.WrongMachineName, DialogType.tOk, MessageType.tError);
                return;
            }         
            if (Uri.CheckHostName(SMName) == UriHostNameType.Unknown)
            {
                frmMain.GetConfirmation(App.GlbStr.WrongMachineName, DialogType.tOk, MessageType.tError);
                return;
            }

            string SMIP = tbIPAddress.Text.Trim();

            if (SMIP != "")
            {
                IPAddress ipParseVal;
                if (IPAddress.TryParse(SMIP, out ipParseVal))
                {
                    SMIP = ipParseVal.ToString();
                }
                else
                {
                    frmMain.GetConfirmation(App.GlbStr.InvalidIPAddress, DialogType.tOk, MessageType.tError);
                    return;
                }
            }

            ActSM.Name = SMName;
            ActSM.IP = SMIP;
            // The cast requires IsChecked to hold a value, which holds as long as the checkbox is
            // not three-state.
            ActSM.SyncSuspend = (bool)cbxSyncSuspend.IsChecked;

            // On success the page navigates back first, and the hosts-file update then runs within
            // this same handler.
            if (ActSM.Save(App.LoggedUser))
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.SyncSetup);
                
                //IP to Hosts file
                //------------------
                if (frmMain.IsHelperServiceActive())
                {
                    using (HelperServiceReference.HelperClient client = new HelperServiceReference.HelperClient())
                    {
                        HelperServiceReference.IPandHOST ipAndHost = new HelperServiceReference.IPandHOST();
                        ipAndHost.NAME = ActSM.Name;
                        ipAndHost.IP = ActSM.IP;
                        
                        App.Debug("Call Helper service SetIPandHOST");
                        // The result of SetIPandHOST only goes to the debug log and is never shown
                        // to the user.
                        App.Debug("Result: " + client.SetIPandHOST(ipAndHost).ToString());
                    }
                }
                else
                {
                    frmMain.GetConfirmation("Helper service is not running. Can't save the IP to hosts file.", DialogType.tOk, MessageType.tWarning);
                    return;

                }
            }
            else
            {
                frmMain.GetConfirmation("Something went wrong.", DialogType.tOk, MessageType.tError);
            }

        }
        
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // With no record selected, a new empty record is created and shared, so saving adds a
            // new machine.
            if (App.EditSyncMachine == null)
            {
                App.EditSyncMachine = new GARROLIA_SyncMachine();
            }
            ActSM = App.EditSyncMachine;

            ShowParams();
        }

        private void ShowParams()
        {
            tbName.Text = ActSM.Name;
            // A loaded non-empty name locks the name box, so an existing machine can only have its
            // IP and suspend flag changed.
            if (ActSM.Name != "")
            {
                tbName.IsEnabled = false;
            }
            tbIPAddress.Text = ActSM.IP;
            cbxSyncSuspend.IsChecked = ActSM.SyncSuspend;

            // Resync is offered only when ParNum is above zero. Hidden still reserves the button's
            // layout space, unlike Collapsed.
            if (ActSM.ParNum > 0)
            {
                btnResync.Visibility = Visibility.Visible;
            }
            else
            {
                btnResync.Visibility = Visibility.Hidden;
            }

            CheckButtons();
        }

        private void btnResync_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Acts on App.EditSyncMachine, which is the same instance as ActSM.
                App.EditSyncMachine.ResyncAllData();
                // After success the button stays disabled for this page instance; nothing here
                // enables it again.
                btnResync.IsEnabled = false;

                frmMain.GetConfirmation(App.GlbStr.AllRecRegenSync, DialogType.tOk, MessageType.tInfo);
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void CheckButtons()
        {
            // A name is enough to test, because an empty IP is resolved from the name.
            if (tbName.Text.Trim() == "")
            {
                btnTestConnection.IsEnabled = false;
            }
            else
            {
                btnTestConnection.IsEnabled = true;
            }
        }

        private void TestConnection()
        {
            try
            {
                string SMName = tbName.Text.Trim();
                string SMIP = tbIPAddress.Text.Trim();

                PingReply pingReply;
                
                if (SMIP != "")
                {
                    IPAddress ipParseVal;
                    if (IPAddress.TryParse(SMIP, out ipParseVal))
                    {
                        SMIP = ipParseVal.ToString();
                    }
                    else
                    {
                        frmMain.GetConfirmation(App.GlbStr.InvalidIPAddress, DialogType.tOk, MessageType.tError);
                        return;
                    }
                }

                

                pnlMsg.Visibility = Visibility.Visible;
                tbMsg.Text = "";

                AddMsg("Name: " + SMName);

                // With no IP, the name is resolved through DNS. Dns.GetHostEntry throws for an
                // unknown host, and the outer catch then shows the message.
                if (string.IsNullOrEmpty( SMIP))
                {
                    AddMsg("Get IP from DNS. HostName: " + SMName);

                    IPHostEntry HostInfo = Dns.GetHostEntry(SMName);
                    if (HostInfo.AddressList.Length == 0)
                    {
                        AddMsg("No IP found in DNS.");
                        return;
                    }
                    // Every resolved address is listed, but SMIP ends up as the last one. Only
                    // that address is pinged and port-checked; for example, with two addresses A
                    // then B, only B is tested.
                    foreach (IPAddress oIP in HostInfo.AddressList)
                    {
                        SMIP = oIP.ToString();
                        AddMsg("IP: " + oIP.ToString());
                    }
                }
                else
                {
                    AddMsg("IP: " + SMIP);
                }

                AddMsg("Ping: " + SMIP);
                using (Ping pingSender = new Ping())
                {
                    // A synchronous ping with a 15000 ms (15 second) timeout, which blocks the UI
                    // thread. Its status is only logged; the port checks run whatever the result.
                    pingReply = pingSender.Send(SMIP, 15000);
                }
                AddMsg("Reply status: " + pingReply.Status.ToString());
                CheckPorts(SMIP);              

            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
                
        private void CheckPorts(string  MachineIP)
        {
            try
            {

                foreach (int CheckPort in CheckPortNumbers)
                {
                    try
                    {
                        AddMsg("Connect to TCP " + CheckPort.ToString()  + " port.");
                        // InterNetwork makes this an IPv4 socket, so an IPv6 address makes Connect
                        // throw, and that message is logged for the port.
                        using (Socket sPingSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP))
                        {
                            // Connect blocks with no timeout set here. A refused or timed-out
                            // connection throws into the inner catch, which logs the message and
                            // moves on to the next port.
                            sPingSock.Connect(MachineIP, CheckPort);
                            AddMsg("Connected: " + sPingSock.Connected.ToString());
                            // Disconnect(false) ends the connection without allowing the socket to
                            // be reused; the using block then disposes it.
                            sPingSock.Disconnect(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        AddMsg(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
                        
        private void AddMsg(string Msg)
        {
            tbMsg.Text += Msg + LBR;
            // Forces a render pass so each line shows while TestConnection still holds the UI
            // thread.
            tbMsg.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
