/*
 * Lets the user pick a network card from a list, view its address settings and switch it between
 * DHCP and a static address with IP, subnet mask, gateway and two DNS fields. The card list is
 * fetched once in the constructor and bound to the list box. Selecting a card, clicking Get or
 * loading the page reads that card's settings through frmMain.GetIP into the check boxes and text
 * boxes. The two check boxes act as a mutually exclusive pair, and their Checked handlers clear
 * the text boxes, so any code that sets them must fill the text afterwards. Set asks for
 * confirmation, applies the values through frmMain.SetIP, stores them with
 * frmMain.WriteIPConfigToDB and, when admin logging is on, writes a log entry.
 */
using System;
using GARROLIA_Air;
using System.Windows.Controls;

namespace GARROLIA_Term
{
  public partial class pageNetworkSetup : Page
  {
    /// <summary>
    /// Filled by RefreshNCardList and used as the list box DataContext. Reassigning it later does
    /// not rebind, because DataContext keeps the list it was given.
    /// </summary>
    private System.Collections.Generic.List<NIC> NCards;
    string LBR = Environment.NewLine;
    public pageNetworkSetup()
    {
      InitializeComponent();
      // Must run before the DataContext assignment below; otherwise the list box would be bound to
      // null.
      RefreshNCardList();
      lbNCards.DataContext = NCards;
    }

    private void btnBack_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.HardwareMenu);
    }

    private void tbIP_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      // Opens the shared input dialog with the field caption and the current text. Whatever
      // GetData leaves in inputData.Value replaces the text box. The DNS, gateway and subnet
      // handlers below follow the same pattern.
      InputData inputData = new InputData(App.GlbStr.IPAddress, tbIP.Text, tbIP.Text, string.Empty, string.Empty, InputDataType.tIP, string.Empty, false);
      frmMain.GetData(ref inputData, WriteType.Upper);
      tbIP.Text = inputData.Value;
    }

    private void tbSubnetMask_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      InputData inputData = new InputData(App.GlbStr.SubnetMask, tbSubnetMask.Text, tbSubnetMask.Text, string.Empty, string.Empty, InputDataType.tIP, string.Empty, false);
      frmMain.GetData(ref inputData, WriteType.Upper);
      tbSubnetMask.Text = inputData.Value;
    }

    private void tbGateway_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      InputData inputData = new InputData(App.GlbStr.Gateway, tbGateway.Text, tbGateway.Text, string.Empty, string.Empty, InputDataType.tIP, string.Empty, false);
      frmMain.GetData(ref inputData, WriteType.Upper);
      tbGateway.Text = inputData.Value;
    }

    private void tbDNS1_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      InputData inputData = new InputData(App.GlbStr.DNSStr + " 1", tbDNS1.Text, tbDNS1.Text, string.Empty, string.Empty, InputDataType.tIP, string.Empty, false);
      frmMain.GetData(ref inputData, WriteType.Upper);
      tbDNS1.Text = inputData.Value;
    }

    private void tbDNS2_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      InputData inputData = new InputData(App.GlbStr.DNSStr + " 2", tbDNS2.Text, tbDNS2.Text, string.Empty, string.Empty, InputDataType.tIP, string.Empty, false);
      frmMain.GetData(ref inputData, WriteType.Upper);
      tbDNS2.Text = inputData.Value;
    }

    private void SetTBsEnabledProperty(bool Enabled)
    {
      tbIP.IsEnabled = Enabled;
      tbSubnetMask.IsEnabled = Enabled;
      tbGateway.IsEnabled = Enabled;
      tbDNS1.IsEnabled = Enabled;
      tbDNS2.IsEnabled = Enabled;
    }

    private void ClearTbs()
    {
      tbIP.Text = ""; tbSubnetMask.Text = "";
      tbGateway.Text = ""; tbDNS1.Text = ""; tbDNS2.Text = "";

    }

    private void RefreshNCardList()
    {
      NCards = frmMain.GetNICList();
    }

    private void cbxStaticIP_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      // Swallowing the click on an already checked box stops the user from unchecking it. The only
      // way to change mode is to check the other box, whose Checked handler clears this one.
      if (cbxStaticIP.IsChecked == null) { return; }
      if ((bool)cbxStaticIP.IsChecked) { e.Handled = true; }
    }

    private void cbxDHCP_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      if (cbxDHCP.IsChecked == null) { return; }
      if ((bool)cbxDHCP.IsChecked) { e.Handled = true; }
    }

    private void cbxStaticIP_Checked(object sender, System.Windows.RoutedEventArgs e)
    {
      cbxStaticIP.Foreground = System.Windows.Media.Brushes.Beige;
      cbxDHCP.IsChecked = false;
      // Static mode starts from empty, editable fields.
      ClearTbs();
      SetTBsEnabledProperty(true);
    }

    private void cbxStaticIP_Unchecked(object sender, System.Windows.RoutedEventArgs e)
    {
      cbxStaticIP.Foreground = System.Windows.Media.Brushes.Black;
    }

    private void cbxDHCP_Checked(object sender, System.Windows.RoutedEventArgs e)
    {
      cbxDHCP.Foreground = System.Windows.Media.Brushes.Beige;
      cbxStaticIP.IsChecked = false;
      // DHCP mode disables the fields. GetIPofActNIC still fills them afterwards to show the
      // addresses in use.
      SetTBsEnabledProperty(false);
      ClearTbs();
    }

    private void cbxDHCP_Unchecked(object sender, System.Windows.RoutedEventArgs e)
    {
      cbxDHCP.Foreground = System.Windows.Media.Brushes.Black;
    }

    private void btnSetConfig_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      SetIPofActNIC();
    }

    private void btnGetConfig_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      GetIPofActNIC();
    }

    private void lbNCards_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      GetIPofActNIC();
    }

    private void lbNCards_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      object selected = lbNCards.SelectedItem;
      if (selected == null) { return; }
      // The list is bound to NIC objects, so the selected item is cast directly.
      NIC nicRecord = (NIC)selected;
      try
      {
        frmMain.GetConfirmation(App.GlbStr.Netifacephyname + ":" + LBR + nicRecord.PhysicalName + LBR + LBR +
          App.GlbStr.Name + ":" + LBR + nicRecord.FriendlyName + LBR + LBR + "MAC:" + LBR + nicRecord.MAC_Address, DialogType.tOk, MessageType.tInfo);
      }
      catch (Exception ex)
      {
        frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
      }
    }


    private void GetIPofActNIC()
    {
      object selected = lbNCards.SelectedItem;
      // With no card selected, nothing is read and the fields keep their contents.
      if (selected == null) { return; }
      NIC nicRecord = (NIC)selected;

      try
      {
        frmMain.GetIP(nicRecord.PhysicalIndex, out string ip, out string mac, out string subNet, out string gateway, out string[] dnsIPs, out bool dhcp, out bool connected);
        // The check boxes are set before the text boxes because their Checked handlers clear all
        // fields. Reversing the order would blank the values just read.
        cbxDHCP.IsChecked = dhcp;
        cbxStaticIP.IsChecked = !dhcp;
        if (connected) { tbStatus.Text = App.GlbStr.Connected; } else { tbStatus.Text = App.GlbStr.Notconnected; }

        tbIP.Text = ip;
        tbSubnetMask.Text = subNet;
        tbGateway.Text = gateway;
        // Only the first two DNS entries are shown, one per field; entries beyond the second are
        // not displayed.
        tbDNS1.Text = frmMain.GetStrfromArray(0, dnsIPs);
        tbDNS2.Text = frmMain.GetStrfromArray(1, dnsIPs);

        // Keeps the MAC on the list item so the double-click dialog can show it.
        nicRecord.MAC_Address = mac;
      }
      catch (Exception ex)
      {
        frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
      }
    }


    private void SetIPofActNIC()
    {
      object selected = lbNCards.SelectedItem;
      if (selected == null) { return; }
      NIC nicRecord = (NIC)selected;

      string dnsStr = tbDNS1.Text;
      if (tbDNS2.Text != string.Empty)
      {
        if (dnsStr != string.Empty) { dnsStr = dnsStr + "," + tbDNS2.Text; } else { dnsStr = dnsStr + tbDNS2.Text; }
      }

      try
      {
        // Declining the confirmation returns before anything is applied or stored.
        if (frmMain.GetConfirmation(App.GlbStr.Change + " " + nicRecord.LogicalName + " " + App.GlbStr.Configuration + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tInfo) != MyDialogResult.tYes)
        { return; }

        frmMain.SetIP(nicRecord.PhysicalIndex, nicRecord.PhysicalName, (bool)cbxDHCP.IsChecked, tbIP.Text, tbSubnetMask.Text, tbGateway.Text, dnsStr, nicRecord.FriendlyName);
        // Runs only if SetIP did not throw. An exception skips the database write and the log and
        // is shown as an error dialog.
        frmMain.WriteIPConfigToDB(nicRecord.PhysicalIndex, nicRecord.PhysicalName, (bool)cbxDHCP.IsChecked, tbIP.Text, tbSubnetMask.Text, tbGateway.Text, dnsStr);
        if (EVLELOR.GS.AdminOperLog)
        {
          bool bDHCP = (bool)cbxDHCP.IsChecked;
          string strCommandLine = "Name: " + nicRecord.LogicalName + ", Device name: " + nicRecord.PhysicalName + ", FriendlyName: " + nicRecord.FriendlyName
            + ", DHCP: " + CU.BoolToStr(bDHCP,CU.BoolToStrType.ON_OFF);
          // Address details are added to the log text only in static mode.
          if (!bDHCP)
          {
            strCommandLine = strCommandLine + ", IP: " + tbIP.Text + ", SubnetMask: " + tbSubnetMask.Text + ", Gateway: " + tbGateway.Text + ", DNSs:" + dnsStr;
          }
          EVLELOR.GARROLIA_AOL.Add(EVLELOR.GARROLIA_Object_Type.Hardware, null, null, nicRecord.LogicalName,
                                EVLELOR.AOL_Operation_Type.Modify, strCommandLine, App.LoggedUser);
        }
      }
      catch (Exception ex)
      {
        frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
      }

    }

    private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
      lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.NetworkSetup);
      // Loads the settings of whichever card is selected at load time; with none selected this
      // does nothing.
      GetIPofActNIC();
    }


  } // pageNetworkSetup class
} // GARROLIA_Term namespace
