/*
 * Lists the SQL Server collations whose names end in _CI_AS and do not start with SQL, shows the
 * database's current collation, and applies a selected one. Applying it stops three services,
 * calls a stored procedure that performs the change, and on machines with a certain name prefix
 * reboots the system. Each progress step is written to the trace log and to an on-page text box,
 * which is repainted at once because all the work runs synchronously on the UI thread.
 */
using EVLELOR;
using GARROLIA;
using GalveLor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageCollation.xaml
    /// </summary>
    public partial class pageCollation : Page
    {
        /// <summary>
        /// A no-op that is invoked at Render priority to force the text box to repaint in the
        /// middle of a blocking handler.
        /// </summary>
        Action EmptyDelegate = delegate { };
        string LBR = Environment.NewLine;
        DataModule DM = new DataModule(GS.ConnectionString);
        DB_Collation ActCollation;
        DB_Collation NewCollation;

        List<DB_Collation> AvailableCollations = new List<DB_Collation>();

        public pageCollation()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            FillAvailableCollations();
            // FillAvailableCollations replaces the list object, so the DataContext has to be set
            // after it runs to bind the filled list.
            brdAvailableCollations.DataContext = AvailableCollations;
            // GetCollationFromValue falls back to a new collation whose name and value are both
            // the raw string. If the current collation is filtered out of the list, its full name
            // is shown, and if reading it failed, the name is empty.
            ActCollation = GetCollationFromValue(GetActCollationValue());
            tbActCollation.Text = ActCollation.Name;
        }
        #region Events

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SendCommands);
        }

        private void lbHelp_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object itm = lbAvailableCollations.SelectedItem;
            // A cleared selection keeps the previous choice in NewCollation.
            if (itm != null)
            {
                DB_Collation ct = (DB_Collation)itm;
                NewCollation = ct;
                tbNewCollation.Text = NewCollation.Name;
            }
        }

        #endregion

        #region Private routines

        private DB_Collation GetCollationFromValue(string Val)
        {
            DB_Collation Result = new DB_Collation(Val, Val);
            DB_Collation ctt = AvailableCollations.FirstOrDefault(c => c.Value == Val);
            if (ctt != null) { Result = ctt; }
            return Result;
        }

        private void FillAvailableCollations()
        {
            AvailableCollations = new List<DB_Collation>();
            AvailableCollations = GetDBSupportedCollations();
            TraceLog.Log.DebugFormat("Available collations count: {0}", AvailableCollations.Count.ToString());
        }

        private List<DB_Collation> GetDBSupportedCollations()
        {
            List<DB_Collation> Collations = new List<DB_Collation>();
            // fn_helpcollations returns every collation the server supports. The filter keeps
            // case-insensitive, accent-sensitive Windows collations and drops those with the SQL
            // prefix.
            string SQL = "select name from fn_helpcollations() where name LIKE('%_CI_AS') and name not like ('SQL%')";
            try
            {
                DataModule CDM = new DataModule(GS.ConnectionString);
                // On a failed connection the user is told, and an empty list is returned, so the
                // list box shows nothing.
                if (!CDM.TestConnection())
                {
                    frmMain.GetConfirmation("Can't connect to database!", DialogType.tOk, MessageType.tError);
                    return Collations;
                }

                System.Data.DataTable DT = new System.Data.DataTable();
                CDM.DBOpenSQL(SQL, ref DT);

                if (DT.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in DT.Rows)
                    {
                        DB_Collation Collation = new DB_Collation();
                        // The display name drops the suffix, so "Latin1_General_CI_AS" appears as
                        // "Latin1_General" while Value keeps the full name for the change call.
                        Collation.Name = dr[0].ToString().Replace("_CI_AS", "");
                        Collation.Value = dr[0].ToString();
                        Collations.Add(Collation);
                    }
                }
            }
            catch (Exception EX)
            {
                frmMain.GetConfirmation(EX.Message, DialogType.tOk, MessageType.tError);
            }
            return Collations;

        }

        private string GetActCollationValue()
        {
            string Result = "";
            try
            {
                DataModule CDM = new DataModule(GS.ConnectionString);
                if (!CDM.TestConnection())
                {
                    frmMain.GetConfirmation("Can't connect to database!", DialogType.tOk, MessageType.tError);
                    return Result;
                }

                System.Data.DataTable DT = new System.Data.DataTable();
                // The query returns a single cell holding the named database's collation, and only
                // the first row is read.
                CDM.DBOpenSQL("SELECT DATABASEPROPERTYEX('AKCSDBV10', 'Collation')", ref DT);

                if (DT.Rows.Count > 0)
                {
                    Result = DT.Rows[0][0].ToString();
                }
            }
            catch (Exception EX)
            {
                frmMain.GetConfirmation(EX.Message, DialogType.tOk, MessageType.tError);
            }
            return Result;
        }

        private void btnSetNewCollation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (NewCollation != null)
                {
                    // Nothing happens unless a collation has been picked and the user answers Yes.
                    if (frmMain.GetConfirmation("Do you want to change the collation to " + NewCollation.Name + " ?", DialogType.tYesNo, MessageType.tInfo) == MyDialogResult.tYes)
                    {
                        // Back stays disabled during the change so the page can't be left
                        // half-way; both success and failure re-enable it.
                        btnBack.IsEnabled = false;

                        pnlSettings.Visibility = Visibility.Collapsed;
                        pnlInfo.Visibility = Visibility.Visible;

                        tbInfo.Text = "";

                        Debug("Change collation from " + ActCollation.Name + " to " + NewCollation.Name);

                        // The three services are stopped in this order, before the database call,
                        // and the code does not restart them.
                        Debug("Stopping DRASABEX service...");
                        frmMain.StopService("DRASABEXService");

                        Debug("Stopping GARROLIA_EXEC service...");
                        frmMain.StopService("AKCSEXECService");

                        Debug("Stopping GARROLIA_SYNC service...");
                        frmMain.StopService("AKCSSYNCService");

                        Debug("Change DB collation.");
                        TraceLog.Log.DebugFormat("EXEC PSYS_CHANGE_COLLATION : {0}", NewCollation.Value);
                        DAL.PSYS_CHANGE_COLLATION(NewCollation.Value);
                        Debug("Done.");

                        Thread.Sleep(1000);
                        // Only on machines whose name starts with this prefix does the system
                        // reboot and the application shut down. Elsewhere the info panel stays
                        // visible, showing the log.
                        if (Environment.MachineName.StartsWith("IQKEYCBNT"))
                        {
                            Debug("Reboot...");
                            Thread.Sleep(2000);
                            Win32Tools.Reboot();
                            Application.Current.Shutdown();
                        }
                        btnBack.IsEnabled = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
                btnBack.IsEnabled = true;
            }
        }

        private void Debug(string Msg)
        {
            TraceLog.Log.Debug(Msg);
            tbInfo.Text += Msg + LBR;
            // The synchronous Invoke returns only after pending render work has been processed, so
            // each appended line shows up before the next blocking step begins.
            pnlInfo.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
        }

        #endregion

    }
}
