/*
 * A WPF page for database maintenance: it binds record-count statistics, runs a manual backup and
 * edits the automatic backup schedule. Two panels, content and auto-backup, are switched by
 * ShowPanel, which records the visible one in AktPanel; the back button uses that state to either
 * leave the page or return to the content panel. The schedule is stored as program parameter 65,
 * holding a seven-character Monday-to-Sunday day mask, an hour and a minute, while parameter 78
 * holds the reboot flag. Saving also hands the schedule to frmMain.SetAutoBackup, and the next run
 * time is read back from the scheduler task "AutoBackup". Any edit to the days or the time swaps
 * the normal menu for a save/cancel menu, and cancel reloads the stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using EVLELOR;
using EVLELOR.DataContexts;
using GalveLor;
using static GalveLor.TraceLog;
using Task_Scheduler;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageDatabaseSetup.xaml
    /// </summary>
    public partial class pageDatabaseSetup : Page
    {
        /// <summary>
        /// Used to put the backup question on its own line under the dialog title text.
        /// </summary>
        string LBR = Environment.NewLine;
        /// <summary>
        /// A no-op delegate; dispatching it at Render priority is the WPF idiom used in
        /// backup_OnStatusChanged to get pending screen updates drawn.
        /// </summary>
        Action EmptyDelegate = delegate () { };
        enum PanelType
        { 
            Content = 0,
            AutoBackup = 1,
        }

        /// <summary>
        /// Starts as Content, the enum's zero value, so a ShowPanel(Content) call before any switch
        /// does nothing.
        /// </summary>
        PanelType AktPanel;
        public pageDatabaseSetup()
        {
            InitializeComponent();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Back leaves the page only from the content panel; from the auto-backup panel it
            // first returns to content.
            if (AktPanel == PanelType.Content)
                frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
            else
                ShowPanel(PanelType.Content);
        }

        private void btnBackup_Click(object sender, RoutedEventArgs e)
        {
            BackupALL();
        }

        private void btnRestore_Click(object sender, RoutedEventArgs e)
        {
        }

        private void LoadStatistic()
        {
            try
            {
                // The result list becomes the DataContext of pnlList; a failure is shown in an
                // error dialog and the list is left unchanged.
                List<EVLELOR.DataContexts.P_INFO_COUNTSResult> cnts = DAL.P_INFO_COUNTS();
                pnlList.DataContext = cnts;
                
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
        
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.DatabaseSetup);
            // The auto-backup and manual backup buttons are gated by the same backup right.
            btnAutoBackup.IsEnabled = App.LoggedUser.UserRights.R_ST_DB_Backup;
            btnBackup.IsEnabled = App.LoggedUser.UserRights.R_ST_DB_Backup;
            btnDBConfig.IsEnabled = App.LoggedUser.UserRights.R_ST_DB_Config;
            btnGDPR.IsEnabled = App.LoggedUser.UserRights.R_ST_DB_GDPR;
            LoadStatistic();
            ShowLastManBackup();
        }

        private void BackupALL()
        {
            // Answering No leaves everything untouched, with no backup and no log entry.
            if (frmMain.GetConfirmation(App.GlbStr.DBBackup + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tInfo) == MyDialogResult.tNo)
                return;
            // Back stays disabled while the backup runs on this thread, so the page cannot be left
            // mid-run; it is re-enabled at the end, also after a caught failure.
            btnBack.IsEnabled = false;
            // The name carries SYSGID and the day in yyyy_MM_dd form, so two manual backups on the
            // same day get the same file name.
            string filedate = DateTime.Now.ToString("yyyy_MM_dd");
            string BackupName = string.Format("AKCSDBV10_Backup_{0}_{1}_.zip", GS.SYSGID.ToString(), filedate);
            GARROLIA_Backup backup = new GARROLIA_Backup("BACKUP", BackupName);
            try
            {
                // The handler is attached only for this run and removed in finally, so repeated
                // backups do not stack handlers; removing with a new delegate works because
                // delegates compare by target and method.
                backup.OnStatusChanged += new GARROLIA_Backup.OnStatusChangedHandler(backup_OnStatusChanged);
                backup.StartBackup(GARROLIA_Backup.BackupType.Manual, true);
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
            finally
            {
                backup.OnStatusChanged -= new GARROLIA_Backup.OnStatusChangedHandler(backup_OnStatusChanged);
            }
            // BackupStatus is logged whatever the outcome, including after an exception was shown.
            if (GS.AdminOperLog)
                GARROLIA_AOL.AddCommand("Start manual backup. Result: " + backup.BackupStatus, App.LoggedUser);
            btnBack.IsEnabled = true;
        }

        void backup_OnStatusChanged(string Message, bool Finished, bool Success)
        {
            tbBackupStatus.Text = Message;
            // Invoking the empty delegate at Render priority lets queued layout and render work
            // run first, so each status message can appear while the synchronous backup is still
            // working.
            tbBackupStatus.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Changing the checkboxes from code makes the settings unsaved, so the save/cancel
            // menu is shown as with a manual click.
            ShowSaveMenu();
            SetAllCbxDayState(true);
        }

        private void btnUnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
            SetAllCbxDayState(false);
        }

        private void SetAllCbxDayState(bool State)
        {
            cbxMonday.IsChecked = State;
            cbxTuesday.IsChecked = State;
            cbxWednesday.IsChecked = State;
            cbxThursday.IsChecked = State;
            cbxFriday.IsChecked = State;
            cbxSaturday.IsChecked = State;
            cbxSunday.IsChecked = State;
        }


        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSaveMenu.Visibility = Visibility.Visible;
        }

        private void HideSaveMenu()
        {
            pnlSaveMenu.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The next-run label is refreshed only after SaveAutoBackupSettings has passed the new
            // schedule to frmMain.SetAutoBackup.
            SaveAutoBackupSettings();
            ShowNextAutoBackup();
            HideSaveMenu();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel discards unsaved checkbox and time edits by reloading them from the database.
            LoadAutoBackupSettings();
            HideSaveMenu();
        }

        private void HideAllPanel()
        {
            pnlContent.Visibility = Visibility.Collapsed;
            pnlAutoBackup.Visibility = Visibility.Collapsed;
        }

        private void ShowPanel(PanelType PType)
        {
            // A request for the panel already shown is a no-op, so its labels are not refreshed.
            if (PType != AktPanel)
            {
                HideAllPanel();
                switch (PType)
                {
                    case PanelType.Content:
                        pnlContent.Visibility = Visibility.Visible;
                        ShowLastManBackup();
                        break;
                    case PanelType.AutoBackup:
                        pnlAutoBackup.Visibility = Visibility.Visible;
                        ShowNextAutoBackup();
                        break;
                }
                AktPanel = PType;
            }
        }

        private void btnAutoBackup_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.AutoBackup);
            // The settings are loaded after ShowPanel, so the next-run label is refreshed both
            // there and inside LoadAutoBackupSettings.
            LoadAutoBackupSettings();
        }

        private void DayCbx_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        private void LoadAutoBackupSettings()
        {
            // Parameter 65 holds the schedule: PROP2 is the day mask, PROP3 the hour and PROP4 the
            // minute, matching the argument order used when saving.
            P_TBL_PRG_PARAMS_GETResult row = DAL.GetPrgParam_By_PAR_NUM(65);
            if (row != null)
            {

                string Days = row.PROP2;
                // A short mask is padded with '0', so missing days count as off; for example "11"
                // becomes "1100000", meaning Monday and Tuesday only.
                Days = Days.PadRight(7, '0');
                int hour = row.PROP3 ?? 0;
                // An hour above 23 is reset to 0, not clamped; for example 25 gives 0. Minutes
                // above 59 are reset the same way.
                hour = hour <= 23 ? hour : 0;
                int minute = row.PROP4 ?? 0;
                minute = minute <= 59 ? minute : 0;
                ShowBackupSettings(Days, hour, minute);
                ShowNextAutoBackup();
                ShowLastBackup();
            }
            else
            {
                // Without a stored row, all days are off at 00:00 and the last-backup labels are
                // not refreshed.
                ShowBackupSettings("0000000", 0, 0);
            }

            // The reboot flag is read by name, independently of whether row 65 exists; a nonzero
            // value checks the box.
            cbxRebootAfterBackup.IsChecked = Convert.ToBoolean(DAL.GetPrgParamPROP3("REBOOT_AFTER_BACKUP", 0));
        }

        private void SaveAutoBackupSettings()
        {
            // One character per day, Monday first, matching the indexes in ShowBackupSettings;
            // Monday and Friday checked gives "1000100".
            string Days = "";
            Days += (bool)cbxMonday.IsChecked ? "1" : "0";
            Days += (bool)cbxTuesday.IsChecked ? "1" : "0";
            Days += (bool)cbxWednesday.IsChecked ? "1" : "0";
            Days += (bool)cbxThursday.IsChecked ? "1" : "0";
            Days += (bool)cbxFriday.IsChecked ? "1" : "0";
            Days += (bool)cbxSaturday.IsChecked ? "1" : "0";
            Days += (bool)cbxSunday.IsChecked ? "1" : "0";
            // The text boxes hold two-digit numbers, because the tap handlers below normalise them
            // into range.
            int hour = Convert.ToInt32(tbHour.Text);
            int minute = Convert.ToInt32(tbMinute.Text);
            using (MainDCDataContext dc = new MainDCDataContext(GS.ConnectionString))
            {
                // Both parameters are written in one context: the mask, hour and minute to 65, and
                // the reboot flag as 1 or 0 to 78.
                dc.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 65, "TASK_AUTO_BACKUP", Days, hour, minute, 0, DateTime.Now);
                dc.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 78, "REBOOT_AFTER_BACKUP", "", Convert.ToInt32(cbxRebootAfterBackup.IsChecked.Value), 0, 0, DateTime.Now);
            }

            // The scheduler is updated only after the database write has completed.
            frmMain.SetAutoBackup(Days, hour, minute);
            if (GS.AdminOperLog)
            {
                // With Monday and Friday at 02:30 the entry reads "Days:Monday,Friday, - Hour: 2 -
                // Minute: 30 - Reboot:" followed by the flag text, because the hour and minute are
                // logged without padding.
                StringBuilder sb = new StringBuilder();
                sb.Append("Days:");
                if ((bool)cbxMonday.IsChecked)
                    sb.Append("Monday,");
                if ((bool)cbxTuesday.IsChecked)
                    sb.Append("Tuesday,");
                if ((bool)cbxWednesday.IsChecked)
                    sb.Append("Wednesday,");
                if ((bool)cbxThursday.IsChecked)
                    sb.Append("Thursday,");
                if ((bool)cbxFriday.IsChecked)
                    sb.Append("Friday,");
                if ((bool)cbxSaturday.IsChecked)
                    sb.Append("Saturday,");
                if ((bool)cbxSunday.IsChecked)
                    sb.Append("Sunday,");
                sb.Append(" - Hour: " + hour.ToString() + " - Minute: " + minute.ToString() + " - Reboot:" + CU.BoolToStr(cbxRebootAfterBackup.IsChecked.Value, CU.BoolToStrType.YES_NO));
                GARROLIA_AOL.Add(GARROLIA_Object_Type.AutoBackupSetting, null, null, null, AOL_Operation_Type.Modify, sb.ToString(), App.LoggedUser);
            }
        }

        private void ShowBackupSettings(string DayStr, int Hour, int Minute)
        {
            // Padding again keeps indexes 0 (Monday) to 6 (Sunday) valid for any caller passing a
            // shorter mask.
            DayStr = DayStr.PadRight(7, '0');
            cbxMonday.IsChecked = DayStr[0] == '1';
            cbxTuesday.IsChecked = DayStr[1] == '1';
            cbxWednesday.IsChecked = DayStr[2] == '1';
            cbxThursday.IsChecked = DayStr[3] == '1';
            cbxFriday.IsChecked = DayStr[4] == '1';
            cbxSaturday.IsChecked = DayStr[5] == '1';
            cbxSunday.IsChecked = DayStr[6] == '1';
            // Shown as two digits; for example 7 becomes "07".
            tbHour.Text = Hour.ToString().PadLeft(2, '0');
            tbMinute.Text = Minute.ToString().PadLeft(2, '0');
        }

        private void tbHour_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData Data = new InputData(App.GlbStr.Sethour, tbHour.Text, tbHour.Text, "", "2", InputDataType.tInteger, "", true);
            frmMain.GetData(ref Data);
            // The raw entry is shown first and then replaced by the value parsed with bounds 0 to
            // 23 and fallback 0; if parsing throws, the box shows "00". The save menu opens even
            // when the value is unchanged.
            tbHour.Text = Data.Value;
            try
            {                
                int IntValue = frmMain.GetIntFromString(Data.Value, 0, 23, 0);
                tbHour.Text = IntValue.ToString().PadLeft(2, '0');
            }
            catch { tbHour.Text = "00"; }
            ShowSaveMenu();
        }

        private void tbMinute_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData Data = new InputData(App.GlbStr.Setminute, tbMinute.Text, tbMinute.Text, "", "2", InputDataType.tInteger, "", true);
            frmMain.GetData(ref Data);
            tbMinute.Text = Data.Value;
            try
            {                
                // Same flow as the hour box, with bounds 0 to 59.
                int IntValue = frmMain.GetIntFromString(Data.Value, 0, 59, 0);
                tbMinute.Text = IntValue.ToString().PadLeft(2, '0');
            }
            catch { tbMinute.Text = "00"; }
            ShowSaveMenu();
        }

        private void ShowNextAutoBackup()
        {
            // Shows "-" when the scheduler has no task named "AutoBackup".
            Task task = TaskScheduler.GetTask("AutoBackup");
            if (task != null)
                tbNextAutoBackup.Text = CU.GetShortDateTimeStr(task.NextStart);
            else
                tbNextAutoBackup.Text = "-";
        }

        private void ShowLastBackup()//tbLastAutoBackup
        {
            using (MainDCDataContext dc = new MainDCDataContext(GS.ConnectionString))
            {
                try
                {
                    // The labels are reset before the query, so a missing row or a logged error
                    // leaves "-" and an empty state.
                    tbLastAutoBackup.Text = "-";
                    tbLastAutoBackupState.Text = "";

                    // VALD holds the time of the last automatic backup; a VALI above 0 means it
                    // succeeded, while null or a value of 0 or less shows it as failed.
                    var PRG_VARS = dc.P_TBL_PRG_VARS_GETALL(GS.SYSGID, "LAST_AUTO_BACKUP", null, null, null, null).FirstOrDefault();
                    if (PRG_VARS != null)
                    {
                        tbLastAutoBackup.Text = CU.GetShortDateTimeStr(PRG_VARS.VALD);
                        if (PRG_VARS.VALI != null && PRG_VARS.VALI > 0)
                            tbLastAutoBackupState.Text = App.GlbStr.Succeeded;
                        else
                            tbLastAutoBackupState.Text = App.GlbStr.Failed;
                    }
                }
                catch (Exception ex) { TraceLog.Log.Error("ERROR!!! ShowLastBackup : " + ex.Message); }
            }
        }
               
        private void ShowLastManBackup()
        {
            using (MainDCDataContext dc = new MainDCDataContext(GS.ConnectionString))
            {
                try
                {
                    // This clears any message left by a manual backup and reads the stored result
                    // with the same VALD/VALI rules, under the LAST_MAN_BACKUP name.
                    tbBackupStatus.Text = "";
                    var PRG_VARS = dc.P_TBL_PRG_VARS_GETALL(GS.SYSGID, "LAST_MAN_BACKUP", null, null, null, null).FirstOrDefault();
                    if (PRG_VARS != null)
                    {
                        tbBackupStatus.Text = "Last manual backup: "+CU.GetShortDateTimeStr(PRG_VARS.VALD);
                        if (PRG_VARS.VALI != null && PRG_VARS.VALI > 0)
                            tbBackupStatus.Text += " - " + App.GlbStr.Succeeded;
                        else
                            tbBackupStatus.Text += " - " + App.GlbStr.Failed;
                    }
                }
                catch (Exception ex) { TraceLog.Log.Error("ERROR!!! ShowLastManBackup : " + ex.Message); }
            }
        }

        private void btnDBConfig_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.DBConfigSetup);
        }

        private void btnGDPR_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.GDPR);
        }
    }
}
