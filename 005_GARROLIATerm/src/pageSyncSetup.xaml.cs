/*
 * Shows the current synchronization mode and the list of sync machines, and lets the user change
 * the mode and add, edit, resync or delete machines. A mode change is not applied here: after
 * confirmation it queues a terminal command through DAL.P_TRM_CMD_ADD, hides the mode buttons and
 * starts a three-second timer whose single tick re-reads the mode and the machine list.
 * LoadSyncMachines fills the shared SyncMachines list, which the list box is bound to and which
 * CheckButtons and SetFocusSyncMachine read, so it must run before them. App.EditSyncMachine
 * carries a machine to the edit page and back, and Back clears it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;
using GARROLIA_Term.HelperServiceReference;
using System.Diagnostics;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageSyncSetup.xaml
    /// </summary>
    public partial class pageSyncSetup : Page
    {
        /// <summary>
        /// Only ShowPanel reads or writes this; until then it holds Setup, the enum's default
        /// value.
        /// </summary>
        private PanelType ActPanel;
        private readonly string LBR = Environment.NewLine;
        private List<GARROLIA_SyncMachine> SyncMachines;
        /// <summary>
        /// Used as a one-shot delay: a mode-change click enables it, and the first Tick disables it
        /// again.
        /// </summary>
        System.Windows.Threading.DispatcherTimer Timer = new System.Windows.Threading.DispatcherTimer();

        enum PanelType
        {
            Setup,
            ReSync
        }

        public pageSyncSetup()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.SyncSetup);

            // The timer stays off here; only a confirmed mode change turns it on.
            Timer.Interval = new TimeSpan(0, 0, 3);
            Timer.IsEnabled = false;
            Timer.Tick += Timer_Tick;
            // The list must be loaded before CheckButtons and SetFocusSyncMachine, because both
            // read SyncMachines.
            GetSyncMode();
            LoadSyncMachines();
            CheckButtons();

            // When the page is shown again after the edit page, App.EditSyncMachine still holds
            // that machine, so it is reselected by name.
            if (App.EditSyncMachine != null)
            {
                SetFocusSyncMachine(App.EditSyncMachine.Name); 
            }
        }

        /// <summary>
        /// Compares names with exact, case-sensitive equality and does not stop at the first hit,
        /// so if two machines share a name the last one stays selected. Returns true when any
        /// machine matched. Any exception, including a null list, is shown in an error dialog and
        /// gives false.
        /// </summary>
        private bool SetFocusSyncMachine(string MachineName)
        {
            bool retval = false;
            try
            {
                foreach (GARROLIA_SyncMachine slave in SyncMachines)
                {
                    if (slave.Name == MachineName)
                    {
                        lbSyncMachine.SelectedItem = slave;
                        retval = true;
                    }
                }
            }
            catch (Exception ex)
            {
                retval = false;
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
            return retval;
        }

        /// <summary>
        /// The status button is enabled only when the list is loaded and holds at least one
        /// machine; a null or empty list leaves it disabled.
        /// </summary>
        private void CheckButtons()
        {
            btnStatus.IsEnabled = false;
            if (SyncMachines != null)
            {
                if (SyncMachines.Count > 0)
                {
                    btnStatus.IsEnabled = true;
                }
            }
        }

        private void btnSyncUser_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SyncUserSetup);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Before leaving, GS.ActSyncMode is set from GS.GetSyncMode(), and the edit machine is
            // cleared so the next load of this page selects nothing.
            GS.ActSyncMode = GS.GetSyncMode();
            App.EditSyncMachine = null;

            frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
        }

        private void LoadSyncMachines()
        {
            SyncMachines = GARROLIA_SyncMachine.GetSyncMachines();
            lbSyncMachine.DataContext = SyncMachines;
        }

        /// <summary>
        /// Maps the stored mode code to a label and shows only the buttons for allowed changes. For
        /// example, "S" gives "Client" with only the Off button visible, and "N" gives "Off" with
        /// the Master and Slave buttons. Any other code is shown raw, with the Off button as a way
        /// back.
        /// </summary>
        private void GetSyncMode()
        {
            // Every button is hidden first, so that only the ones the matching case makes visible
            // remain.
            HideSyncModeButtons();

            string s = "Off";
            string pType = DAL.F_SYS_GET_SYNCMODE();

            switch (pType)
            {
                case "M": s = "Server"; btnNone.Visibility = Visibility.Visible; break;
                case "S": s = "Client"; btnNone.Visibility = Visibility.Visible; break;
                case "N": s = "Off"; btnMaster.Visibility = Visibility.Visible; btnSlave.Visibility = Visibility.Visible; break;
                default: s = "Unknown: (" + pType.ToString() + ")"; btnNone.Visibility = Visibility.Visible; break;
            }

            tbStatus.Text = s;
        }

        private void HideSyncModeButtons()
        {
            btnMaster.Visibility = Visibility.Hidden;
            btnSlave.Visibility = Visibility.Hidden;
            btnNone.Visibility = Visibility.Hidden;
        }

        private void btnMaster_Click(object sender, RoutedEventArgs e)
        {
            // After a yes, the buttons are hidden so no second command can be queued before the
            // timer refresh shows them again. If the sync user is missing it is created, and a
            // failed creation only raises an error dialog. The log entry calls this mode "Server".
            if (frmMain.GetConfirmation(App.GlbStr.Changesyncmodeto + ": " + App.GlbStr.Master + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tInfo) == MyDialogResult.tYes)
            {
                HideSyncModeButtons();
                DAL.P_TRM_CMD_ADD(2, 0, 0, 0, 0, 0, "SYNCMODE:MASTER", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                Timer.IsEnabled = true;

                if (!frmMain.IsSyncUserExists())
                {
                    if (!frmMain.CreateSyncUser())
                    {
                      frmMain.GetConfirmation("Can't create sync user!", DialogType.tOk, MessageType.tError);
                    }
                }

                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.Add(GARROLIA_Object_Type.SyncSetting, null, null, null, AOL_Operation_Type.Modify, "Set sync. mode: Server", App.LoggedUser);
                }
            }
        }

        /// <summary>
        /// Works the same way as btnMaster_Click, but queues SLAVE and logs the mode as "Client".
        /// </summary>
        private void btnSlave_Click(object sender, RoutedEventArgs e)
        {
            if (frmMain.GetConfirmation(App.GlbStr.Changesyncmodeto + ": " + App.GlbStr.Slave + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tInfo) == MyDialogResult.tYes)
            {
                HideSyncModeButtons();
                DAL.P_TRM_CMD_ADD(2, 0, 0, 0, 0, 0, "SYNCMODE:SLAVE", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                Timer.IsEnabled = true;

                if (!frmMain.IsSyncUserExists())
                {
                    if (!frmMain.CreateSyncUser())
                    {
                        frmMain.GetConfirmation("Can't create sync user!", DialogType.tOk, MessageType.tError);
                    }
                }

                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.Add(GARROLIA_Object_Type.SyncSetting, null, null, null, AOL_Operation_Type.Modify, "Set sync. mode: Client", App.LoggedUser);
                }
            }
        }

        /// <summary>
        /// Turning sync off queues NONE and, unlike the other two modes, does not check for the
        /// sync user or create one.
        /// </summary>
        private void btnNone_Click(object sender, RoutedEventArgs e)
        {
            if (frmMain.GetConfirmation(App.GlbStr.Changesyncmodeto + ": " + App.GlbStr.Off + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tInfo) == MyDialogResult.tYes)
            {
                HideSyncModeButtons();
                DAL.P_TRM_CMD_ADD(2, 0, 0, 0, 0, 0, "SYNCMODE:NONE", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                Timer.IsEnabled = true;

                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.Add(GARROLIA_Object_Type.SyncSetting, null, null, null, AOL_Operation_Type.Modify, "Set sync. mode: Off", App.LoggedUser);
                }
            }
        }

        /// <summary>
        /// Disables itself first, so each mode change causes exactly one refresh of the mode and
        /// the machine list.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            Timer.IsEnabled = false;
            GetSyncMode();
            LoadSyncMachines();
        }

        /// <summary>
        /// Asks for a machine name with upper-case input. Blank or whitespace-only input adds
        /// nothing. The local machine's own name is refused, compared after Trim but before
        /// ToUpper, so the comparison is case-sensitive. For example, " cab01 " is stored as
        /// "CAB01", while the log keeps "cab01". The list is reloaded and the buttons are rechecked
        /// in every case.
        /// </summary>
        private void btnAddMachine_Click(object sender, RoutedEventArgs e)
        {
            string prompt = App.GlbStr.Entermachinename;
            string initValue = string.Empty;
            string MKBTypeCode = "IQKEYCBNT1";
            var InputData = new InputData(prompt, initValue, MKBTypeCode,
                         "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref InputData, WriteType.Upper);
            if (InputData.Value.Trim() != "")
            {
                if (InputData.Value.Trim() == Environment.MachineName)
                {
                    frmMain.GetConfirmation(App.GlbStr.WrongMachineName, DialogType.tOk, MessageType.tError);
                }
                else
                {
                    DAL.P_SYNC_SLAVE_ADD(InputData.Value.Trim().ToUpper(), "SLAVE");
                    if (GS.AdminOperLog)
                    {
                        GARROLIA_AOL.Add(GARROLIA_Object_Type.SyncSetting, null, null, null, AOL_Operation_Type.Modify, "Add cabinet: " + InputData.Value.Trim(), App.LoggedUser);
                    }
                }
            }
            LoadSyncMachines();
            CheckButtons();
        }

        /// <summary>
        /// Needs a selected machine; without one, only a warning is shown. The resync itself is
        /// done by ResyncAllData on the selected item after a warning-level confirmation.
        /// </summary>
        private void btnResync_Click(object sender, RoutedEventArgs e)
        {
            var item = lbSyncMachine.SelectedItem;
            if (item != null)
            {
                var Slave = (GARROLIA_SyncMachine)item;
                if (frmMain.GetConfirmation(App.GlbStr.ResyncAllData + LBR + App.GlbStr.Cabinet + ": " + Slave.Name + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                {
                    Slave.ResyncAllData();
                    if (GS.AdminOperLog)
                    {
                        GARROLIA_AOL.Add(GARROLIA_Object_Type.SyncSetting, null, null, null, AOL_Operation_Type.Modify, "Resync cabinet: " + Slave.Name, App.LoggedUser);
                    }
                }
            }
            else
            {
                frmMain.GetConfirmation(App.GlbStr.SelectCabinet, DialogType.tOk, MessageType.tWarning);
            }

            CheckButtons();
        }

        /// <summary>
        /// Updates ActPanel and hides pnlSyncSetup only when the requested panel differs from the
        /// current one; it never makes a panel visible.
        /// </summary>
        private void ShowPanel(PanelType PType)
        {
            if (ActPanel != PType)
            {
                ActPanel = PType;
                HideAllPanels();
            }
        }

        private void HideAllPanels()
        {
            pnlSyncSetup.Visibility = Visibility.Hidden;
        }

        private void btnStatus_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SyncStatus);
        }

        /// <summary>
        /// Passes a new, empty machine to the edit page through App.EditSyncMachine.
        /// </summary>
        private void BtnNew_Click(object sender, RoutedEventArgs e)
        {
            App.EditSyncMachine = new GARROLIA_SyncMachine();
            frmMain.ChangeFrameSrc(GARROLIAFrame.SyncMachineEdit);
        }

        private void BtnEdit_Click(object sender, RoutedEventArgs e)
        {
            EditSelectedSyncMachine();
        }

        /// <summary>
        /// Shared by the Edit button and the list box double-click; it hands the selected instance
        /// itself to the edit page.
        /// </summary>
        private void EditSelectedSyncMachine()
        {
            var item = lbSyncMachine.SelectedItem;
            if (item != null)
            {
                App.EditSyncMachine = (GARROLIA_SyncMachine)item;
                frmMain.ChangeFrameSrc(GARROLIAFrame.SyncMachineEdit);
            }
            else
            {
                frmMain.GetConfirmation(App.GlbStr.SelectCabinet, DialogType.tOk, MessageType.tWarning);
            }
        }

        private void LbSyncMachine_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditSelectedSyncMachine();
        }

        /// <summary>
        /// After a confirmed delete, the helper service is asked to remove the IP and host entry
        /// for the machine's name, but only when it is active. Its result is only written to the
        /// debug log. The list is reloaded only after a confirmed delete, while the buttons are
        /// rechecked in every case.
        /// </summary>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            var item = lbSyncMachine.SelectedItem;
            if (item != null)
            {
                var Slave = (GARROLIA_SyncMachine)item;
                if (frmMain.GetConfirmation(App.GlbStr.Delete + ": " + Slave.Name + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                {
                    Slave.Delete();
                    if (frmMain.IsHelperServiceActive())
                    {
                        // The using block disposes the client as soon as the single call returns.
                        using (HelperClient h_client = new HelperClient())
                        {
                            App.Debug("Call Helper service DelIPandHOST");
                            App.Debug("Result: " + h_client.DelIPandHOSTByName(Slave.Name).ToString());
                        }
                    }

                    if (GS.AdminOperLog)
                    {
                        GARROLIA_AOL.Add(GARROLIA_Object_Type.SyncSetting, null, null, null, AOL_Operation_Type.Modify, "Delete cabinet: " + Slave.Name, App.LoggedUser);
                    }
                    LoadSyncMachines();
                }
            }
            else
            {
                frmMain.GetConfirmation(App.GlbStr.SelectCabinet, DialogType.tOk, MessageType.tWarning);
            }

            CheckButtons();
        }
    }
}
