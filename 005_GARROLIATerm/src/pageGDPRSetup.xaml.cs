/*
 * Lets an administrator view and edit data retention settings, a weekly run schedule and a paged
 * run history on one page with three panels. Editing any value swaps the normal menu for a save
 * menu. Save then writes either the retention values or the schedule, depending on which panel is
 * active, and Cancel reloads both from storage. The schedule is kept as a seven-character day
 * string plus hour and minute; it is loaded from and saved to a program parameter and handed to
 * the main form. The active panel, tracked in AktPanel, also decides what the Back button does.
 */
using EVLELOR;
using EVLELOR.DataContexts;
using GARROLIA_Term.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Task_Scheduler;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageGDPRSetup.xaml
    /// </summary>

    public partial class pageGDPRSetup : Page
    {
        /// <summary>
        /// Panels that share the page; ShowPanel hides all three and then shows the chosen one.
        /// </summary>
        private enum PanelType
        {
            Settings,
            Schedule,
            History
        }

        private string LBR = Environment.NewLine;
        /// <summary>
        /// Starts at Settings, the enum's first value, so the settings panel is taken as already
        /// shown and ShowPanel(Settings) does nothing until another panel has been opened.
        /// </summary>
        private PanelType AktPanel;
        /// <summary>
        /// Current page of history rows from the last LoadHistory call, also bound to slvLog.
        /// </summary>
        private List<P_WEB_GDPR_LOG_GETALLResult> LogList;

        public pageGDPRSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Back leaves the page only from the settings panel; from the schedule or history panel it
        /// returns to settings first.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            if (AktPanel == PanelType.Settings)
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.DatabaseSetup);
            }
            else
            {
                ShowPanel(PanelType.Settings);
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.GDPR);
            // Keep in step with the 200 passed to the history query in LoadHistory, since both
            // describe the same page size.
            pgrHistory.RowCnt = 200;
            pgrHistory.ActPage = 1;
            pgrHistory.OnPagerChanged += new Pager.OnPagerChangedHandler(pgrHistory_OnPagerChanged);
            pgrHistory.FilterAutoLogoutTime = GS.AutoLogoutTime;
            // Only retention values are loaded here; schedule values are loaded when the schedule
            // panel is opened.
            LoadGDPRSettings();
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
            SetAllCbxDayState(true);
        }

        private void btnUnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
            SetAllCbxDayState(false);
        }

        /// <summary>
        /// Sets all seven day boxes, Monday to Sunday, the same order used for the stored day
        /// string.
        /// </summary>
        private void SetAllCbxDayState(bool State)
        {
            this.cbxMonday.IsChecked = State;
            this.cbxTuesday.IsChecked = State;
            this.cbxWednesday.IsChecked = State;
            this.cbxThursday.IsChecked = State;
            this.cbxFriday.IsChecked = State;
            this.cbxSaturday.IsChecked = State;
            this.cbxSunday.IsChecked = State;
        }

        /// <summary>
        /// Swapping menus marks the page as having pending edits; HideSaveMenu restores the normal
        /// menu after Save or Cancel.
        /// </summary>
        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = System.Windows.Visibility.Collapsed;
            pnlSaveMenu.Visibility = Visibility.Visible;
        }

        private void HideSaveMenu()
        {
            pnlSaveMenu.Visibility = System.Windows.Visibility.Collapsed;
            pnlMenu.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Only the active panel's values are saved; on the history panel Save just closes the save
        /// menu.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (AktPanel == PanelType.Settings)
            {
                SaveGDPRSettings();
            }

            if (AktPanel == PanelType.Schedule)
            {
                SaveGDPR_Task_Settings();
                // Reread after saving so the shown next start is refreshed once the new schedule
                // has been stored.
                ShowNextGDPRTaskStart();
            }

            HideSaveMenu();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Both groups are reloaded, since an edit on either panel shows the same save menu.
            LoadGDPRSettings();
            LoadGDPRTaskSettings();
            HideSaveMenu();
        }

        private void HideAllPanel()
        {
            pnlSettings.Visibility = System.Windows.Visibility.Collapsed;
            pnlSchedule.Visibility = System.Windows.Visibility.Collapsed;
            pnlHistory.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ShowPanel(PanelType PType)
        {
            // Opening the already active panel does nothing, so a repeat request neither reloads
            // history nor refreshes the next start.
            if (PType != AktPanel)
            {
                this.HideAllPanel();
                switch (PType)
                {
                    case PanelType.Settings:
                        pnlSettings.Visibility = Visibility.Visible;

                        break;
                    case PanelType.Schedule:
                        pnlSchedule.Visibility = Visibility.Visible;
                        ShowNextGDPRTaskStart();

                        break;
                    case PanelType.History:
                        pnlHistory.Visibility = Visibility.Visible;
                        LoadHistory();
                        break;
                }
                AktPanel = PType;
            }
        }

        private void DayCbx_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        private void LoadGDPRSettings()
        {
            GS.LoadGDPRConfig();
            // The admin log retention field is shown only when admin operation logging is on.
            pnlAdminLog.Visibility = frmMain.BoolToVisibility(GS.AdminOperLog);

            tbGDPR_User_Delete.Text = GS.GDPR_Del_Users.ToString();
            tbGDPR_Log_Delete.Text = GS.GDPR_Del_Log.ToString();
            tbGDPR_Admin_Log_Delete.Text = GS.GDPR_Del_Admin_Log.ToString();
            tbGDPR_Backup_Delete.Text = GS.GDPR_Del_Backup_Files.ToString();
        }

        private void SaveGDPRSettings()
        {
            // Text is parsed with Convert.ToInt32. The input handlers below write only integer
            // strings into these boxes, and LoadGDPRSettings writes integers.
            GS.GDPR_Del_Users = Convert.ToInt32(tbGDPR_User_Delete.Text);
            GS.GDPR_Del_Log = Convert.ToInt32(tbGDPR_Log_Delete.Text);
            GS.GDPR_Del_Admin_Log = Convert.ToInt32(tbGDPR_Admin_Log_Delete.Text);
            GS.GDPR_Del_Backup_Files = Convert.ToInt32(tbGDPR_Backup_Delete.Text);
            GS.SaveGDPRConfig(App.LoggedUser);
            // Records the new retention overview together with the user's name and ids in the
            // debug log.
            App.Debug(GS.GetGDPROverview() + " - Admin: " + App.LoggedUser.FULLNAME + " (GID:" + App.LoggedUser.GID.ToString() + ", OID:" + App.LoggedUser.OID.ToString() + ")");
        }

        private void LoadGDPRTaskSettings()
        {
            var oPrgParam = DAL.GetPrgParam(PRG_PARAMS_Enum.TASK_GDPR);
            if (oPrgParam != null)
            {
                // PROP2 holds one character per weekday, Monday first. A short string is padded
                // with '0', so "101" becomes "1010000", meaning Monday and Wednesday.
                string DayStr = oPrgParam.PROP2;
                DayStr = DayStr.PadRight(7, '0');

                int Hour = (oPrgParam.PROP3.HasValue ? oPrgParam.PROP3.Value : 0);
                // A missing value reads as 0, and hours above 23 or minutes above 59 fall back to
                // 0; for example, a stored hour of 25 shows as 00.
                Hour = Hour <= 23 ? Hour : 0;

                int Minute = (oPrgParam.PROP4.HasValue ? oPrgParam.PROP4.Value : 0);
                Minute = Minute <= 59 ? Minute : 0;

                ShowGDPRTaskSettings(DayStr, Hour, Minute);
                ShowNextGDPRTaskStart();
            }
            else
            {
                // With no stored parameter, all days show as off at 00:00, and the next start
                // label is left as it was.
                ShowGDPRTaskSettings("0000000", 0, 0);
            }
        }

        private void SaveGDPR_Task_Settings()
        {
            // Builds the day string in the same Monday-to-Sunday order that ShowGDPRTaskSettings
            // reads; Monday and Friday checked gives "1000100".
            string DayStr = "";
            DayStr += (cbxMonday.IsChecked.Value ? "1" : "0");
            DayStr += (cbxTuesday.IsChecked.Value ? "1" : "0");
            DayStr += (cbxWednesday.IsChecked.Value ? "1" : "0");
            DayStr += (cbxThursday.IsChecked.Value ? "1" : "0");
            DayStr += (cbxFriday.IsChecked.Value ? "1" : "0");
            DayStr += (cbxSaturday.IsChecked.Value ? "1" : "0");
            DayStr += (cbxSunday.IsChecked.Value ? "1" : "0");

            int Hour = Convert.ToInt32(tbHour.Text);
            int Minute = Convert.ToInt32(tbMinute.Text);

            // The parameter is stored first, then the same days and time are handed to
            // frmMain.SetGDPRTask; the trailing 0 is written as given.
            DAL.SetPrgParam(PRG_PARAMS_Enum.TASK_GDPR, DayStr, Hour, Minute, 0);
            frmMain.SetGDPRTask(DayStr, Hour, Minute);

            // With admin operation logging on, a readable entry is added, e.g.
            // "Days:Monday,Friday, - Hour: 7 - Minute: 5"; the last day keeps its trailing comma.
            if (GS.AdminOperLog)
            {
                StringBuilder SB = new StringBuilder();
                SB.Append("Days:");
                if (cbxMonday.IsChecked.Value) { SB.Append("Monday,"); }
                if (cbxTuesday.IsChecked.Value) { SB.Append("Tuesday,"); }
                if (cbxWednesday.IsChecked.Value) { SB.Append("Wednesday,"); }
                if (cbxThursday.IsChecked.Value) { SB.Append("Thursday,"); }
                if (cbxFriday.IsChecked.Value) { SB.Append("Friday,"); }
                if (cbxSaturday.IsChecked.Value) { SB.Append("Saturday,"); }
                if (cbxSunday.IsChecked.Value) { SB.Append("Sunday,"); }

                SB.Append(" - Hour: " + Hour.ToString() + " - Minute: " + Minute.ToString());

                GARROLIA_AOL.Add(GARROLIA_Object_Type.GDPR_Setting, null, null, null, AOL_Operation_Type.Modify, SB.ToString(), App.LoggedUser);
            }
        }

        private void ShowGDPRTaskSettings(string DayStr, int Hour, int Minute)
        {
            // Padded again so a caller's short string never makes the indexing below go out of
            // range.
            DayStr = DayStr.PadRight(7, '0');

            cbxMonday.IsChecked = DayStr[0] == '1';
            cbxTuesday.IsChecked = DayStr[1] == '1';
            cbxWednesday.IsChecked = DayStr[2] == '1';
            cbxThursday.IsChecked = DayStr[3] == '1';
            cbxFriday.IsChecked = DayStr[4] == '1';
            cbxSaturday.IsChecked = DayStr[5] == '1';
            cbxSunday.IsChecked = DayStr[6] == '1';

            // Two-digit display: hour 7 shows as "07".
            tbHour.Text = Hour.ToString().PadLeft(2, '0');
            tbMinute.Text = Minute.ToString().PadLeft(2, '0');
        }

        private void tbHour_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData ID = new InputData(App.GlbStr.Sethour, this.tbHour.Text, this.tbHour.Text, "",
                                         "2", InputDataType.tInteger, "", true);
            frmMain.GetData(ref ID);
            // The raw entry is shown first and then replaced by the result of GetIntFromString,
            // called with bounds 0 and 23 and fallback 0. If that throws, the box reads "00".
            tbHour.Text = ID.Value;
            try
            {
                int ival = frmMain.GetIntFromString(ID.Value, 0, 23, 0);
                tbHour.Text = ival.ToString().PadLeft(2, '0');
            }
            catch
            {
                tbHour.Text = "00";
            }
            this.ShowSaveMenu();
        }

        private void tbMinute_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData ID = new InputData(App.GlbStr.Setminute, this.tbMinute.Text, this.tbMinute.Text, "",
                                         "2", InputDataType.tInteger, "", true);
            frmMain.GetData(ref ID);
            tbMinute.Text = ID.Value;
            try
            {
                // Same flow as the hour box, with bounds 0 and 59.
                int ival = frmMain.GetIntFromString(ID.Value, 0, 59, 0);
                tbMinute.Text = ival.ToString().PadLeft(2, '0');
            }
            catch
            {
                tbMinute.Text = "00";
            }
            this.ShowSaveMenu();
        }

        private void ShowNextGDPRTaskStart()
        {
            // Looks up the scheduler task named "GDPR"; when none is found, "-" is shown instead
            // of a date.
            Task_Scheduler.Task oTask = Task_Scheduler.TaskScheduler.GetTask("GDPR");

            if (oTask != null)
            {
                tbNextGDPRTask.Text = CU.GetShortDateTimeStr(oTask.NextStart);
            }
            else
            {
                tbNextGDPRTask.Text = "-";
            }
        }

        private void ShowLastGDPRTask()
        {
            using (MainDCDataContext DC = new MainDCDataContext(GS.ConnectionString))
            {
                try
                {
                    tbLastGDPRTask.Text = "-";
                    P_TBL_PRG_VARS_GETALLResult oLast_GDPR = DC.P_TBL_PRG_VARS_GETALL(GS.SYSGID, "LAST_GDPR_START", null, null, null, null).FirstOrDefault();

                    if (oLast_GDPR != null)
                    {
                        tbLastGDPRTask.Text = CU.GetShortDateTimeStr(oLast_GDPR.VALD);
                    }
                }
                catch (Exception E)
                {
                    App.Error("ERROR!!! ShowLastGDPR : " + E.Message);
                }
            }
        }

        private void BtnScheduling_Click(object sender, RoutedEventArgs e)
        {
            // Stored schedule values are reloaded on every click, discarding unsaved schedule
            // edits, before the panel is shown.
            LoadGDPRTaskSettings();
            ShowPanel(PanelType.Schedule);
        }

        private void BtnHistory_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.History);
        }

        private void TbGDPR_User_Delete_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each retention box uses the shared prompt with its own caption.
            GetIntFromUser(App.GlbStr.GDPR_User, tbGDPR_User_Delete, 0, 9999);
        }

        private void TbGDPR_Log_Delete_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetIntFromUser(App.GlbStr.GDPR_Log, tbGDPR_Log_Delete, 0, 9999);
        }

        private void TbGDPR_Backup_Delete_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetIntFromUser(App.GlbStr.GDPR_Backup, tbGDPR_Backup_Delete, 0, 9999);
        }

        private void TbGDPR_Admin_Log_Delete_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetIntFromUser(App.GlbStr.GDPR_Admin_Log, tbGDPR_Admin_Log_Delete, 0, 9999);
        }


        private void GetIntFromUser(string Msg, TextBox TBox, int MinValue, int MaxValue)
        {
            // The prompt starts from the box's current text. The result goes through
            // GetIntFromString with 0, 9999 and fallback 0, and any exception writes "0", so the
            // box ends up holding an integer string.
            InputData ID = new InputData(Msg, TBox.Text, TBox.Text, "",
                                         "5", InputDataType.tInteger, "", true);
            frmMain.GetData(ref ID);
            try
            {
                int ival = frmMain.GetIntFromString(ID.Value, 0, 9999, 0);
                TBox.Text = ival.ToString();
            }
            catch
            {
                TBox.Text = "0";
            }
            this.ShowSaveMenu();
        }

        private void pgrHistory_OnPagerChanged(Pager sender, PagerArgs args)
        {
            // Any pager change fetches the history again using the pager's current page and
            // filter.
            LoadHistory();
        }

        private void LoadHistory()
        {
            try
            {
                // Requests page ActPage of 200 rows with the pager's filter. The total across all
                // pages is read from the first returned row, so an empty result sets the total to
                // 0. Errors appear in an error dialog and leave the earlier list bound.
                LogList = DAL.P_WEB_GDPR_LOG_GETALL(200, pgrHistory.ActPage, null, null, pgrHistory.Filter, "A");
                slvLog.DataContext = LogList;
                if (LogList.Count > 0)
                {
                    pgrHistory.TotalRowCnt = LogList[0].TOTALROWCNT.Value;
                }
                else
                {
                    pgrHistory.TotalRowCnt = 0;
                }
            }
            catch (Exception E)
            {
                frmMain.GetConfirmation(E.Message, DialogType.tOk, MessageType.tError);
            }
        }
    }
}
