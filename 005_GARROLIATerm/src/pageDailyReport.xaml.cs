/*
 * Code-behind for a page that edits the daily report schedule: which weekdays it runs, the hour
 * and minute, and the report type. Page_Loaded calls LoadReportSettings, which reads the stored
 * parameters and fills the checkboxes and time boxes, then shows the next and last run. Any edit
 * (a day checkbox, select/unselect all, hour, minute or type) swaps the normal menu for the save
 * menu. Save writes the settings back and passes them to frmMain, and Cancel reloads the stored
 * values, dropping the edits. The ReportType field is the state shared between loading, the type
 * picker and saving.
 */
namespace GARROLIA_Term
{
    using EVLELOR;
    using EVLELOR.DataContexts;
    using GalveLor;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class pageDailyReport : Page
    {
        /// <summary>
        /// Current report type. It starts as All and is replaced from DAILY_REPORT_TYPE on every
        /// load, and it changes on screen only until Save writes it back.
        /// </summary>
        GARROLIA_DailyReport_Type ReportType = GARROLIA_DailyReport_Type.All;

        public pageDailyReport()
        {
            InitializeComponent();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.DailyReport);
            // Load runs on every page load, so stale edits from an earlier visit are replaced by
            // the stored values.
            LoadReportSettings();
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // The save menu is shown before the checkboxes are changed, because setting IsChecked
            // from code does not go through DayCbx_Click.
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
            pnlMenu.Visibility = Visibility.Hidden;
            pnlSaveMenu.Visibility = Visibility.Visible;
        }

        private void HideSaveMenu()
        {
            pnlSaveMenu.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Saving comes first so that ShowNextReport reads the scheduler task after
            // frmMain.SetDailyReport has received the new values.
            SaveReportSettings();
            ShowNextReport();
            HideSaveMenu();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel has nothing to undo locally; re-reading the database restores the checkboxes,
            // time and ReportType.
            LoadReportSettings();
            HideSaveMenu();
        }

        private void DayCbx_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        /// <summary>
        /// Reads the schedule from TASK_DAILY_REPORT: PROP2 holds the day flags, PROP3 the hour and
        /// PROP4 the minute. The report type comes separately from DAILY_REPORT_TYPE.
        /// </summary>
        private void LoadReportSettings()
        {
            P_TBL_PRG_PARAMS_GETResult ParamGet = DAL.GetPrgParam(PRG_PARAMS_Enum.TASK_DAILY_REPORT);
            ReportType = (GARROLIA_DailyReport_Type)DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.DAILY_REPORT_TYPE, 1000);
            ShowActReportType();
            if (ParamGet != null)
            {
                string ActDays = ParamGet.PROP2;
                // A short flag string is filled with '0' for the missing days, so "101" becomes
                // "1010000": Monday and Wednesday on, the rest off.
                ActDays = ActDays.PadRight(7, '0');
                int ActHour = (ParamGet.PROP3.HasValue) ? ParamGet.PROP3.Value : 0;
                // An hour above 23 falls back to 0, for example 25 becomes 0, and likewise a
                // minute above 59 below.
                ActHour = ActHour <= 23 ? ActHour : 0;
                int ActMinute = (ParamGet.PROP4.HasValue) ? ParamGet.PROP4.Value : 0;
                ActMinute = ActMinute <= 59 ? ActMinute : 0;

                ShowReportSettings(ActDays, ActHour, ActMinute);
                ShowNextReport();
                ShowLastReport();
            }
            else
            {
                // With no stored parameter the page shows no days and 00:00, and it skips the next
                // and last report lines.
                ShowReportSettings("0000000", 0, 0);
            }
        }

        private void ShowActReportType()
        {
            // A value outside the three known types leaves tbReportType showing its previous text.
            switch (ReportType)
            {
                case GARROLIA_DailyReport_Type.Missing:
                    tbReportType.Text = App.GlbStr.MissingKeys;
                    break;
                case GARROLIA_DailyReport_Type.Returned:
                    tbReportType.Text = App.GlbStr.ReturnedKeys;
                    break;
                case GARROLIA_DailyReport_Type.All:
                    tbReportType.Text = App.GlbStr.All;
                    break;
            }
        }

        private void SaveReportSettings()
        {
            // Builds the same seven-character Monday-first flag string that LoadReportSettings and
            // ShowReportSettings read, with '1' for checked.
            string ActDays = "";
            ActDays += cbxMonday.IsChecked.Value ? "1" : "0";
            ActDays += cbxTuesday.IsChecked.Value ? "1" : "0";
            ActDays += cbxWednesday.IsChecked.Value ? "1" : "0";
            ActDays += cbxThursday.IsChecked.Value ? "1" : "0";
            ActDays += cbxFriday.IsChecked.Value ? "1" : "0";
            ActDays += cbxSaturday.IsChecked.Value ? "1" : "0";
            ActDays += cbxSunday.IsChecked.Value ? "1" : "0";

            // The text boxes hold two-digit numbers written by ShowReportSettings or the click
            // handlers, for example "07" becomes 7.
            Int32 ActHour = Convert.ToInt32(tbHour.Text);
            Int32 ActMinute = Convert.ToInt32(tbMinute.Text);

            DAL.SetPrgParam(PRG_PARAMS_Enum.TASK_DAILY_REPORT, ActDays, ActHour, ActMinute, 0);
            DAL.SetPrgParamPROP3(PRG_PARAMS_Enum.DAILY_REPORT_TYPE, (Int32)ReportType);

            frmMain.SetDailyReport(ActDays, ActHour, ActMinute);

            // When admin logging is on, the log text for Monday and Friday at 7:30 reads "Days:
            // Monday,Friday, - Hour: 7 - Minute: 30 - Report type: All". The hour and minute are
            // not zero-padded here.
            if (GS.AdminOperLog)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Days: ");
                if (cbxMonday.IsChecked.Value) { sb.Append("Monday,"); }
                if (cbxTuesday.IsChecked.Value) { sb.Append("Tuesday,"); }
                if (cbxWednesday.IsChecked.Value) { sb.Append("Wednesday,"); }
                if (cbxThursday.IsChecked.Value) { sb.Append("Thursday,"); }
                if (cbxFriday.IsChecked.Value) { sb.Append("Friday,"); }
                if (cbxSaturday.IsChecked.Value) { sb.Append("Saturday,"); }
                if (cbxSunday.IsChecked.Value) { sb.Append("Sunday,"); }

                sb.Append(" - Hour: " + ActHour.ToString() + " - Minute: " + ActMinute.ToString() + " - Report type: " + ReportType.ToString());

                GARROLIA_AOL.Add(GARROLIA_Object_Type.DailyReportSetting, (int?)null, (int?)null, (string)null, AOL_Operation_Type.Modify, sb.ToString(), App.LoggedUser);
            }
        }

        /// <summary>
        /// Position i of DayStr drives the i-th weekday checkbox starting at Monday. The time is
        /// shown zero-padded, so hour 7 is shown as "07".
        /// </summary>
        private void ShowReportSettings(string DayStr, Int32 Hour, Int32 Minute)
        {
            DayStr = DayStr.PadRight(7, '0');
            cbxMonday.IsChecked = DayStr[0] == '1';
            cbxTuesday.IsChecked = DayStr[1] == '1';
            cbxWednesday.IsChecked = DayStr[2] == '1';
            cbxThursday.IsChecked = DayStr[3] == '1';
            cbxFriday.IsChecked = DayStr[4] == '1';
            cbxSaturday.IsChecked = DayStr[5] == '1';
            cbxSunday.IsChecked = DayStr[6] == '1';

            tbHour.Text = Hour.ToString().PadLeft(2, '0');
            tbMinute.Text = Minute.ToString().PadLeft(2, '0');
        }

        private void tbHour_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData Data = new InputData(App.GlbStr.Sethour, tbHour.Text, tbHour.Text,
                                           "", "2", InputDataType.tInteger, "", true);

            // Data is passed by ref; its Value after the call is what the code below treats as the
            // entered hour.
            frmMain.GetData(ref Data);

            tbHour.Text = Data.Value;
            try
            {
                // The entered text goes to GetIntFromString with the bounds 0 and 23; if that
                // throws, the box falls back to "00".
                Int32 Hour = frmMain.GetIntFromString(Data.Value, 0, 23, 0);
                tbHour.Text = Hour.ToString().PadLeft(2, '0');
            }
            catch
            {
                tbHour.Text = "00";
            }

            // The save menu is shown even when the value did not change.
            ShowSaveMenu();
        }

        private void tbMinute_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData Data = new InputData(App.GlbStr.Setminute, tbMinute.Text, tbMinute.Text,
                                           "", "2", InputDataType.tInteger, "", true);

            frmMain.GetData(ref Data);

            tbMinute.Text = Data.Value;
            try
            {
                // Same handling as the hour, with the bounds 0 and 59.
                Int32 Minute = frmMain.GetIntFromString(Data.Value, 0, 59, 0);
                tbMinute.Text = Minute.ToString().PadLeft(2, '0');
            }
            catch
            {
                tbMinute.Text = "00";
            }

            ShowSaveMenu();
        }

        private void ShowNextReport()
        {
            // Looks up the scheduler task by the name "DailyReport"; when no such task exists, a
            // dash is shown instead of a time.
            Task_Scheduler.Task Task = Task_Scheduler.TaskScheduler.GetTask("DailyReport");

            if (Task != null)
            {
                tbNextReport.Text = CU.GetShortDateTimeStr(Task.NextStart);
            }
            else
            {
                tbNextReport.Text = "-";
            }
        }

        private void ShowLastReport()
        {
            try
            {
                // The dash is written first, so a missing LAST_DAILY_REPORT variable leaves "-" on
                // screen.
                tbLastReport.Text = "-";
                P_TBL_PRG_VARS_GETResult VarGet = DAL.GetPrgVarByName("LAST_DAILY_REPORT");

                if (VarGet != null)
                {
                    tbLastReport.Text = CU.GetShortDateTimeStr(VarGet.VALD);
                    // VALD gives the time of the last run, and a VALI above zero marks it
                    // Succeeded. A null or non-positive VALI shows Failed.
                    if (VarGet.VALI.HasValue && VarGet.VALI.Value > 0)
                    {
                        tbLastReport.Text += " - " + App.GlbStr.Succeeded;
                    }
                    else
                    {
                        tbLastReport.Text += " - " + App.GlbStr.Failed;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("ERROR!!! ShowLastReport : " + ex.Message);
            }
        }

        private void tbReportType_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            List<GARROLIA_SelectOption> Options = new List<GARROLIA_SelectOption>();
            Options.Add(new GARROLIA_SelectOption(App.GlbStr.All, (Int32)GARROLIA_DailyReport_Type.All));
            Options.Add(new GARROLIA_SelectOption(App.GlbStr.ReturnedKeys, (Int32)GARROLIA_DailyReport_Type.Returned));
            Options.Add(new GARROLIA_SelectOption(App.GlbStr.MissingKeys, (Int32)GARROLIA_DailyReport_Type.Missing));

            // Marks the current type as preselected in the picker.
            foreach (GARROLIA_SelectOption Ao in Options)
            {
                if (Ao.Value == (Int32)ReportType)
                {
                    Ao.Selected = true;
                }
            }

            ISelectable Selected = frmMain.SelectItem2<GARROLIA_SelectOption>(App.GlbStr.ReportType, Options, ItemSelectionMode.One);
            // A null result leaves ReportType unchanged; a new choice is only shown and is stored
            // when Save is pressed.
            if (Selected != null)
            {
                GARROLIA_SelectOption As = (Selected as GARROLIA_SelectOption);
                ReportType = (GARROLIA_DailyReport_Type)As.Value;
                ShowActReportType();
                ShowSaveMenu();
            }
        }

        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sends a report at once and shows the returned text or the exception message in a
                // dialog.
                string Result = frmMain.SendDailyReport();
                frmMain.GetConfirmation("Result: " + Result, DialogType.tOk, MessageType.tInfo);
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }

            // The last-report line is re-read afterwards, whether the send returned or threw.
            ShowLastReport();
        }
    }
}
