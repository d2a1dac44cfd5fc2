/*
 * Settings page for the XML interface options kept in EVLELOR.GS. It loads them into controls,
 * gathers edits through input and selection dialogs, and writes them all back together on Save.
 * Any edit shows the Save/Cancel panel in place of the menu, and Cancel reloads the values from
 * storage. Saving takes an overview snapshot before and after writing so the admin operation log
 * can record both, then calls frmMain.InitAlcSensor. The file also defines Period, a plain holder
 * for a start time, an end time and an integer action.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for PageXMLITFSetup.xaml
    /// </summary>
    public partial class pageXMLITFSetup : Page
    {
        public pageXMLITFSetup()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.XMLITFSetup);
            LoadXMLITFConfig();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Navigates to the security setup frame without saving pending edits.
            frmMain.ChangeFrameSrc(GARROLIAFrame.SecuritySetup);
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Hidden;
            pnlSave.Visibility = Visibility.Visible;
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveXMLITFConfig();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            LoadXMLITFConfig();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void tbITF_SESSION_EXP_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData _data = new InputData(App.GlbStr.ITF_SESSION_EXP, tbITF_SESSION_EXP.Text, tbITF_SESSION_EXP.Text, "1", "3", InputDataType.tInteger, "", true);
            // Whatever GetData leaves in _data.Value is written back to the text box, and the Save
            // panel is shown even when the value is unchanged.
            frmMain.GetData(ref _data);
            tbITF_SESSION_EXP.Text = _data.Value;
            ShowSaveMenu();
        }

        private void tbITF_CRC_ADD_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData _data = new InputData(App.GlbStr.ITF_CRC_ADD, tbITF_CRC_ADD.Text, tbITF_CRC_ADD.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref _data);
            tbITF_CRC_ADD.Text = _data.Value;
            ShowSaveMenu();
        }

        private void tbITF_CRC_TYPE_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A fixed list of encoding names. The chosen string is stored as-is in
            // GS.ITF_CRC_Type.
            List<string> list = new List<string>();
            list.Add("Default");
            list.Add("ASCII");
            list.Add("UTF7");
            list.Add("UTF8");
            list.Add("UTF32");
            list.Add("Unicode");
            string CRCType = frmMain.SelectItem(App.GlbStr.ITF_CRC_TYPE, list, tbITF_CRC_TYPE.Text, ItemSelectionMode.One);
            tbITF_CRC_TYPE.Text = CRCType;
            ShowSaveMenu();
        }

        private void LoadXMLITFConfig()
        {
            EVLELOR.GS.LoadXMLITFConfig();
            cbxITF_NO_AUTH.IsChecked = EVLELOR.GS.ITF_No_Authentication;
            cbxITF_NO_CRC_CHECK.IsChecked = EVLELOR.GS.ITF_No_CRC_Check;
            // The integer expiry time is shown as text here and parsed back with Convert.ToInt32
            // when saving.
            tbITF_SESSION_EXP.Text = EVLELOR.GS.ITF_Session_Exp_Time.ToString();
            tbITF_CRC_ADD.Text = EVLELOR.GS.ITF_CRC_Add;
            tbITF_CRC_TYPE.Text = EVLELOR.GS.ITF_CRC_Type;
            cbxITF_REMOTE_USERLOGIN.IsChecked = EVLELOR.GS.ITF_RemoteUserLogin_Enabled;
        }

        private void SaveXMLITFConfig()
        {
            try
            {
                // The snapshot is taken before any field is assigned, so it holds the previously
                // stored values.
                EVLELOR.GARROLIA_Obj_Overview _old = EVLELOR.GS.GetXMLITFOverview();
                EVLELOR.GS.ITF_No_Authentication = cbxITF_NO_AUTH.IsChecked.Value;
                EVLELOR.GS.ITF_No_CRC_Check = cbxITF_NO_CRC_CHECK.IsChecked.Value;
                // Text that is not a valid integer makes Convert.ToInt32 throw. The catch then
                // shows the message, and the save, the logging and the sensor initialization are
                // skipped.
                EVLELOR.GS.ITF_Session_Exp_Time = Convert.ToInt32(tbITF_SESSION_EXP.Text);
                EVLELOR.GS.ITF_CRC_Add = tbITF_CRC_ADD.Text;
                EVLELOR.GS.ITF_CRC_Type = tbITF_CRC_TYPE.Text;
                EVLELOR.GS.ITF_RemoteUserLogin_Enabled = cbxITF_REMOTE_USERLOGIN.IsChecked.Value;
                EVLELOR.GS.SaveXMLITFConfig(App.LoggedUser);
                // A second snapshot is taken after saving, and the old and new snapshots are
                // passed together to GARROLIA_AOL.Add.
                EVLELOR.GARROLIA_Obj_Overview _new = EVLELOR.GS.GetXMLITFOverview();
                if (EVLELOR.GS.AdminOperLog)
                {
                    EVLELOR.GARROLIA_AOL.Add(_old, _new, App.LoggedUser);
                }
                // Called after every successful save, whether or not logging is enabled.
                frmMain.InitAlcSensor();
            }
            catch (Exception _ex)
            {
                // Errors are shown in an OK-only error dialog and are not rethrown, so
                // btnSave_Click still switches the panels back.
                frmMain.GetConfirmation(_ex.Message, DialogType.tOk, MessageType.tError);
            }

        }
    }

    /// <summary>
    /// The parameterless constructor sets Start and End to DateTime.MinValue and Action to 0.
    /// </summary>
    public class Period
    {
        public DateTime Start;
        public DateTime End;
        public int Action;
        public Period()
        {
            Start = DateTime.MinValue;
            End = DateTime.MinValue;
            Action = 0;
        }
        public Period(DateTime StartDate, DateTime EndDate, int Action)
        {
            this.Start = StartDate;
            this.End = EndDate;
            this.Action = Action;
        }
    }
}
