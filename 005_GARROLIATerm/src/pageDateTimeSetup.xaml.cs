/*
 * Shows and changes the machine's clock, its time zone and the NTP server name. The clock can be
 * set from a date picked in a dialog or from UTC time fetched from the server in tbNTPServer and
 * converted to local time. Both paths go through the HELPER service when frmMain reports it
 * active, and through Common.SystemFunc otherwise. A time zone change needs the HELPER service.
 * While loaded, the page follows frmMain's one-second timer to keep the shown time current. Only
 * the NTP server name goes through the Save/Cancel panel; clock and zone changes apply at once.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalveLor;
using EVLELOR;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageDateTimeSetup.xaml
    /// </summary>
    public partial class pageDateTimeSetup : Page
    {
        string LBR = Environment.NewLine;

        public pageDateTimeSetup()
        {
            InitializeComponent();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // go to 'System' setup page
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
        }

        /// <summary>
        /// Applies the picked date right away, using the same steps as SetDateTime.
        /// </summary>
        private void tbCurrDateTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Debug("Set system date and time.");
                Debug("Old (local): " + CU.GetLongDateTimeStr(DateTime.Now));

                DateTime YYYbeforeChange = DateTime.Now;
                DateTime YYYforChange = frmMain.GetDate(YYYbeforeChange, App.GlbStr.CurrDateTime);

                // If GetDate returns the same DateTime, nothing is set and no message is shown.
                if (YYYbeforeChange != YYYforChange)
                {
                    bool SetDateTimeRes = false;
                    // Started just before the set call, so its elapsed time bounds how far the
                    // clock can have moved on its own while the call ran.
                    System.Diagnostics.Stopwatch SetSw = System.Diagnostics.Stopwatch.StartNew();
                    if (frmMain.IsHelperServiceActive())
                    {
                        // HELPER service active
                        try
                        {
                            using (GARROLIA_Term.HelperServiceReference.HelperClient hClient = new GARROLIA_Term.HelperServiceReference.HelperClient())
                            {
                                SetDateTimeRes = hClient.SetDateAndTime(YYYforChange);
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceLog.Log.Error(ex.Message);
                            // When the service call throws, success is judged from the clock. The
                            // set counts as done if the current time is within the stopwatch's
                            // elapsed time of the target. Example: target 10:00:00, 2 s elapsed,
                            // clock reads 10:00:01.5; 1.5 s is not more than 2 s, so the result is
                            // true. A clock still at 09:00 is an hour off, so the result is false.
                            SetDateTimeRes = (DateTime.Now - YYYforChange).Duration() <= SetSw.Elapsed;
                        }
                    }
                    else
                    {
                        SetDateTimeRes = Common.SystemFunc.SetSystemDateTime(YYYforChange);
                    }
                    Debug("SetDateTimeRes: " + SetDateTimeRes.ToString());
                    Debug("Current date and time (local): " + CU.GetLongDateTimeStr(DateTime.Now));
                    // The box is refreshed from the clock in both cases, so it shows the actual
                    // time even when the set failed.
                    tbCurrDateTime.Text = CU.GetShortDateTimeStr(DateTime.Now);
                    if (SetDateTimeRes)
                        frmMain.GetConfirmation(App.GlbStr.Timeisupdated, DialogType.tOk, MessageType.tInfo);
                    else
                        frmMain.GetConfirmation("Something went wrong!", DialogType.tOk, MessageType.tError);
                }
            }
            catch (Exception exc)
            {
                frmMain.GetConfirmation(exc.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void BtnRefreshTimeFromNTP_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                App.Debug("Refresh datetime from NTP Server: " + tbNTPServer.Text);
                DateTime NTPUtcTime = NTP.GetNtpTimeUTC(tbNTPServer.Text);
                App.Debug("New UTC: " + CU.GetLongDateTimeStr(NTPUtcTime));
                // A year of 2000 or earlier is treated as a failed fetch, and the clock is left
                // unchanged.
                if (NTPUtcTime.Year > 2000)
                {
                    // The UTC result is converted to local time first, because SetDateTime
                    // compares its argument with DateTime.Now.
                    SetDateTime(NTPUtcTime.ToLocalTime());
                }
                else
                {
                    frmMain.GetConfirmation("Something went wrong!", DialogType.tOk, MessageType.tError, 5);
                }
            }
            catch (Exception exc)
            {
                frmMain.GetConfirmation(exc.Message, DialogType.tOk, MessageType.tError, 5);
            }
        }

        /// <summary>
        /// Sets the clock to a local NewDate, then refreshes the box and shows a success or error
        /// message. On a HELPER exception it uses the same stopwatch check as the date box handler.
        /// </summary>
        private void SetDateTime(DateTime NewDate)
        {
            bool SetDateTimeRes = false;
            System.Diagnostics.Stopwatch SetSw = System.Diagnostics.Stopwatch.StartNew();
            if (frmMain.IsHelperServiceActive())
            {
                // HELPER service active
                try
                {
                    using (GARROLIA_Term.HelperServiceReference.HelperClient hClient = new GARROLIA_Term.HelperServiceReference.HelperClient())
                    {
                        SetDateTimeRes = hClient.SetDateAndTime(NewDate);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.Error(ex.Message);
                    SetDateTimeRes = (DateTime.Now - NewDate).Duration() <= SetSw.Elapsed;
                }
            }
            else
            {
                SetDateTimeRes = Common.SystemFunc.SetSystemDateTime(NewDate);
            }
            Debug("SetDateTimeRes: " + SetDateTimeRes.ToString());
            Debug("Current date and time (local): " + CU.GetLongDateTimeStr(DateTime.Now));
            tbCurrDateTime.Text = CU.GetShortDateTimeStr(DateTime.Now);
            if (SetDateTimeRes)
                frmMain.GetConfirmation(App.GlbStr.Timeisupdated, DialogType.tOk, MessageType.tInfo);
            else
                frmMain.GetConfirmation("Something went wrong!", DialogType.tOk, MessageType.tError);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.DateTimeSetup);
            LoadDatePanel();
            // The event holds a reference to this page. Page_Unloaded removes the handler so the
            // timer stops updating the box once the page is gone.
            frmMain._OnTimerOneSecEvent += new delTimer_Event(frmMain_OnTimerOneSecEvent);
        }

        private void tbNTPServer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData oInputData = new InputData(App.GlbStr.NTPServer, tbNTPServer.Text, tbNTPServer.Text,
                "", "", InputDataType.tString, "", false);
            frmMain.GetData(ref oInputData);
            // The entry is taken as typed, with no check. It is only stored when Save is pressed.
            tbNTPServer.Text = oInputData.Value;
            ShowSaveMenu();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate for the same method and target compares equal to the old one, so this
            // removes the handler added in Page_Loaded.
            frmMain._OnTimerOneSecEvent -= new delTimer_Event(frmMain_OnTimerOneSecEvent);
        }

        private void frmMain_OnTimerOneSecEvent()
        {
            tbCurrDateTime.Text = CU.GetShortDateTimeStr(DateTime.Now);
        }

        private void LoadDatePanel()
        {
            // Clearing the cache lets DateTime.Now and the zone label pick up a zone change made
            // since the last read.
            TimeZoneInfo.ClearCachedData();
            tbCurrDateTime.Text = CU.GetShortDateTimeStr(DateTime.Now);
            tbNTPServer.Text = GS.NTP_Server;
            ShowCurrentTimeZone();
        }

        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Hidden;
            pnlSave.Visibility = Visibility.Visible;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            LoadDatePanel();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            int iRet = 1;
            SaveDatePanel();
            if (iRet != 0)
            {
                pnlSave.Visibility = Visibility.Hidden;
                pnlMenu.Visibility = Visibility.Visible;
            }
        }

        private void SaveDatePanel()
        {
            // The name is stored in the program parameters first, then in GS, then sent to the
            // HELPER service if it is active. A service error is only logged, so the stored value
            // stays changed.
            DAL.SetPrgParamPROP2(PRG_PARAMS_Enum.NTP_SERVER, tbNTPServer.Text);
            GS.NTP_Server = tbNTPServer.Text;
            try
            {
                if (frmMain.IsHelperServiceActive())
                {
                    using (GARROLIA_Term.HelperServiceReference.HelperClient hClient = new GARROLIA_Term.HelperServiceReference.HelperClient())
                    {
                        hClient.SetNTPServer(GS.NTP_Server);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Error(ex.Message);
            }
        }

        private void Debug(string Msg)
        {
            TraceLog.Log.Debug(Msg);
        }

        private System.Collections.Generic.List<string> GetTimeZoneNames()
        {
            System.Collections.Generic.List<String> ret = new System.Collections.Generic.List<String>();
            // Zones are ordered by base UTC offset, so zones that use daylight saving sort by
            // their standard offset.
            foreach (var tz in TimeZoneInfo.GetSystemTimeZones().OrderBy(t => t.BaseUtcOffset.TotalMinutes).ToList())
            {
                ret.Add(tz.DisplayName);
            }
            return ret;
        }

        private string GetTimeZoneIDbyName(string TimeZoneName)
        {
            string ret = "";
            // Maps a display name back to its Id. The first zone with exactly that name wins, and
            // an unmatched name gives "".
            TimeZoneInfo tz = TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(t => t.DisplayName == TimeZoneName);
            if (tz != null)
            {
                ret = tz.Id;
            }
            return ret;
        }

        private void ShowCurrentTimeZone()
        {
            // Both caches are cleared so TimeZoneInfo.Local is read again rather than taken from
            // before a change.
            System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();
            TimeZoneInfo.ClearCachedData();
            tbTimeZone.Text = TimeZoneInfo.Local.DisplayName;
        }

        private void TbTimeZone_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Collections.Generic.List<string> Items = GetTimeZoneNames();
                string t_current = TimeZoneInfo.Local.DisplayName;
                string t_selected = frmMain.SelectItem(App.GlbStr.TimeZone, Items, t_current, ItemSelectionMode.One, Orientation.Vertical);
                // A change is applied only when the picked name differs from the current zone's
                // display name.
                if (t_current != t_selected)
                {
                    if (frmMain.IsHelperServiceActive())
                    {
                        using (GARROLIA_Term.HelperServiceReference.HelperClient hClient = new GARROLIA_Term.HelperServiceReference.HelperClient())
                        {
                            string TZ_New = GetTimeZoneIDbyName(t_selected);
                            // An empty ID means no system zone has that display name, so nothing
                            // is sent to the service.
                            if (TZ_New != "")
                            {
                                App.Debug("Set time zone. Name: " + t_selected + " - ID: " + TZ_New, 5);
                                App.Debug("Set time zone result: " +  hClient.SetTimeZone(TZ_New).ToString(), 5);
                                // Waits a second before ShowCurrentTimeZone below reads the zone
                                // again.
                                System.Threading.Thread.Sleep(1000);
                            }
                            else
                            {
                                frmMain.GetConfirmation("Can't find the ID of this time zone: " + t_selected, DialogType.tOk, MessageType.tWarning);
                            }
                        }
                    }
                    else
                    {
                        frmMain.GetConfirmation("HELPER service is not running."+LBR+"Can't change time zone settings.", DialogType.tOk, MessageType.tWarning);
                    }
                }
            }
            catch (Exception exc)
            {
                frmMain.GetConfirmation(exc.Message, DialogType.tOk, MessageType.tError);
            }
            // This runs after the try block, so the label is refreshed on success, when nothing
            // was changed, and after an error.
            ShowCurrentTimeZone();
        }
    }
}
