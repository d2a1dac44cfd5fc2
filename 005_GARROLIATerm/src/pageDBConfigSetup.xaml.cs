/*
 * Lets the user edit two database log limits kept in GS. Page_Loaded reloads GS and copies the
 * values into two text boxes. Tapping a box opens frmMain's input dialog and swaps the menu panel
 * for the Save/Cancel panel. Save writes both values back through GS, and Cancel reloads GS so the
 * edits are discarded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageDBConfigSetup.xaml
    /// </summary>
    public partial class pageDBConfigSetup : Page
    {
        string LBR = Environment.NewLine;

        public pageDBConfigSetup()
        {
            InitializeComponent();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // go to 'Datebase' setup page
            frmMain.ChangeFrameSrc(GARROLIAFrame.DatabaseSetup);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.DBConfigSetup);
            LoadDBConfig();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void LoadDBConfig()
        {
            // GS is reloaded before its values are copied, so the boxes show what GS.LoadDBConfig
            // produces and not edits that only exist in the text boxes.
            GS.LoadDBConfig();
            tbMAX_LOG_NUM.Text = GS.MaxLogNum.ToString();
            tbMAX_PURGE_NUM.Text = GS.MaxArchiveLogNum.ToString();
        }

        private void SaveDBConfig()
        {
            try
            {
                // This snapshot is taken before any GS field changes, and a second is taken after
                // saving, so GARROLIA_AOL gets the state before and after the change.
                GARROLIA_Obj_Overview UserConfigO = GS.GetDBConfigOverview();
                // Convert.ToInt32 throws on text that is not a whole number. The catch below then
                // shows the message, and no later step runs, including the save and InitAlcSensor.
                GS.MaxLogNum = Convert.ToInt32(tbMAX_LOG_NUM.Text);
                GS.MaxArchiveLogNum = Convert.ToInt32(tbMAX_PURGE_NUM.Text);
                GS.SaveDBConfig(App.LoggedUser);
                GARROLIA_Obj_Overview UserConfigO2 = GS.GetDBConfigOverview();
                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.Add(UserConfigO, UserConfigO2, App.LoggedUser);
                }

                // Runs only when every step above succeeded.
                frmMain.InitAlcSensor();
            }
            catch (Exception exc)
            {
                frmMain.GetConfirmation(exc.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Hidden;
            pnlSave.Visibility = Visibility.Visible;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            LoadDBConfig();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // SaveDBConfig reports its own errors, so the panels switch back to the menu whether
            // or not the save succeeded.
            SaveDBConfig();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void tbMAX_LOG_NUM_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData oInputData = new InputData(App.GlbStr.Max_log_num, tbMAX_LOG_NUM.Text, tbMAX_LOG_NUM.Text,
                "4", "6", InputDataType.tInteger, "", true);
            frmMain.GetData(ref oInputData);
            // The box gets what GetIntFromString returns for the entry, called with 1000, 100000
            // and 1000, not the raw text typed in the dialog.
            int AllowedNumber = frmMain.GetIntFromString(oInputData.Value,1000,100000,1000);
            tbMAX_LOG_NUM.Text = AllowedNumber.ToString();
            ShowSaveMenu();
        }

        private void tbMAX_PURGE_NUM_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData oInputData = new InputData(App.GlbStr.Max_purge_num, tbMAX_PURGE_NUM.Text, tbMAX_PURGE_NUM.Text,
                "4", "6", InputDataType.tInteger, "", true);
            frmMain.GetData(ref oInputData);
            // Same flow as the log limit box, but with 200000 in place of 100000 as the middle
            // argument.
            int AllowedNumber = frmMain.GetIntFromString(oInputData.Value, 1000, 200000, 1000);
            tbMAX_PURGE_NUM.Text = AllowedNumber.ToString();
            ShowSaveMenu();
        }
    }
}
