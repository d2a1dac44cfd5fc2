/*
 * Lets an operator view and change the sync user name and password, store them in the
 * configuration, and rebuild the matching account. Page_Loaded calls ShowSyncUser, which fills the
 * two boxes from GS and reports whether frmMain says the account exists. Clicking either box opens
 * a blocking input dialog through frmMain.GetData, and CheckButtons then decides whether Save is
 * allowed. btnSave_Click runs one synchronous sequence: save to GS, delete any existing account,
 * create the account, then restart the service. Each step is written to the message panel through
 * AddMsg, which forces a repaint so progress shows while the UI thread is busy.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using EVLELOR;
using LanlezaWPF;

namespace GARROLIA_Term.Pages.Menu.Setup.Sync
{
    /// <summary>
    /// Interaction logic for pageSetSyncUser.xaml
    /// </summary>
    public partial class pageSetSyncUser : Page
    {
        /// <summary>
        /// Line separator that AddMsg appends after every message.
        /// </summary>
        string LBR = Environment.NewLine;

        #region MsgDisp


        /// <summary>
        /// No-op action passed to Dispatcher.Invoke in AddMsg. Its only use is to make the
        /// dispatcher drain queued work down to Render priority.
        /// </summary>
        private Action EmptyDelegate = delegate () { };

        #endregion

        public pageSetSyncUser()
        {
            InitializeComponent();
        }

        #region Admin Edit

        private void tbSyncUserName_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The dialog is prefilled with the current box text, and whatever it returns replaces
            // that text, including an empty value.
            InputData ID = new InputData("Sync username",
                                          "",
                                          tbSyncUserName.Text,
                                          "",
                                          "",
                                          InputDataType.tString,
                                          "",
                                          true);           
            // GetData fills ID through the ref parameter, and the result is read from ID.Value as
            // soon as the call returns.
            frmMain.GetData(ref ID, WriteType.FirstIsUpper);
            tbSyncUserName.Text = ID.Value;

            // Save enablement is recalculated after every edit, so clearing either field disables
            // Save.
            CheckButtons();
        }

        private void tbSyncUserPassword_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData ID = new InputData("Sync user password",
                                          "",
                                          tbSyncUserPassword.Text,
                                          "",
                                         "",
                                          InputDataType.tString,
                                          "",
                                          true);


            // The password goes through WriteType.Lower, while the name uses
            // WriteType.FirstIsUpper.
            frmMain.GetData(ref ID, WriteType.Lower);
            tbSyncUserPassword.Text = ID.Value;

            CheckButtons();
        }

        #endregion

        private void CheckButtons()
        {
            // Trim makes whitespace-only input count as empty; for example, a name of "   " keeps
            // Save disabled.
            if (tbSyncUserName.Text.Trim() == "" || tbSyncUserPassword.Text.Trim() == "")
                btnSave.IsEnabled = false;
            else
                btnSave.IsEnabled = true;
        }

        #region Buttons_Click

        /// <summary>
        /// Only reveals and clears the message panel; nothing else is done here.
        /// </summary>
        private void btnCreate_Click(object sender, RoutedEventArgs e)
        {
            pnlMsg.Visibility = Visibility.Visible;
            tbMsg.Text = "";
        }


        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.BackToPrevious);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                tbMsg.Text = "";

                // Exits early only when both strings equal the stored values exactly and the
                // account exists. If the credentials are unchanged but the account is missing, the
                // full sequence still runs and recreates it.
                if (GS.SyncUserName == tbSyncUserName.Text &&
                    GS.SyncUserPassword == tbSyncUserPassword.Text
                    &&
                    frmMain.IsSyncUserExists())
                {
                    AddMsg("Sync user credentials are the same.");
                    AddMsg("No action has been taken.");
                    return;
                }

                AddMsg("Save new Sync user credentials to DB.");
                // The configuration is saved before any account work, so the stored values are
                // already the new ones if a later step fails or throws.
                GS.SyncUserName = tbSyncUserName.Text;
                GS.SyncUserPassword = tbSyncUserPassword.Text;
                GS.SaveSyncUserConfig(App.LoggedUser);

                AddMsg("Check local windows account...");
                // An existing account is deleted and then created again rather than updated in
                // place.
                if (frmMain.IsSyncUserExists())
                {
                    AddMsg("Sync user is exists.");
                    AddMsg("Delete current account...");
                    frmMain.DeleteSyncUser();
                }
                else
                {
                    AddMsg("Sync user is not exists.");
                }

                AddMsg("Create new sync user account...");
                // The service restart is attempted only after creation succeeds. A failed restart
                // adds no message.
                if (frmMain.CreateSyncUser())
                {
                    AddMsg("Success!");

                    AddMsg("Restart SYNC service...");
                    if (frmMain.RestartService("AKCSSYNCService"))
                    {
                        AddMsg("GARROLIA_Sync service has restarted.");
                    }

                    CheckButtons();

                }
                else
                {
                    AddMsg("Failed!");
                }

            }
            catch (Exception ex)
            {
                // Any exception from any step ends the sequence with an error dialog. Steps
                // already done, such as the saved configuration or a deleted account, are not
                // undone.
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        #endregion

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            ShowSyncUser();
        }

        private void ShowSyncUser()
        {
            // Reads the stored configuration into GS, then copies its values into the boxes.
            GS.LoadSyncUserConfig();
            tbSyncUserName.Text = GS.SyncUserName ;
            tbSyncUserPassword.Text = GS.SyncUserPassword;
            
            // The panel is cleared on every load, so it shows only the current existence check.
            pnlMsg.Visibility = Visibility.Visible;
            tbMsg.Text = "";
            if (frmMain.IsSyncUserExists())
            {
                AddMsg("Sync user is exists.");
            }
            else
            {
                AddMsg("Sync user is not exists.");
            }
        }
        
        private void AddMsg(string Msg)
        {
            tbMsg.Text += Msg + LBR;
            // A synchronous Invoke at Render priority returns only after the dispatcher has
            // processed pending layout and render work. This lets each appended line appear before
            // the next blocking step in btnSave_Click runs.
            tbMsg.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
        }

    }
}
