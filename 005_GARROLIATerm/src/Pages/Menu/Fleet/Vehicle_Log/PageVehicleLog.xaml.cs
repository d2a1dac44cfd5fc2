/*
 * Shows a paged vehicle log fetched from the database on a BackgroundWorker and lets the user edit
 * a selected entry or view its info. LoadVehicleLog copies the pager state into LoadParams, raises
 * NeedRefresh and starts the worker if it is idle. The worker keeps querying while NeedRefresh is
 * set, and its completion handler pushes the result into LogList, which the list view shows. Pager
 * changes and database change notifications from frmMain both lead back to LoadVehicleLog; the
 * notifications pass through a two-second timer and reload only the first page.
 */
using EVLELOR;
using EVLELOR.Common;
using GARROLIA_Term.Common;
using GARROLIA_Term.Controls;
using GalveLor;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;


namespace GARROLIA_Term.Pages.Menu.Fleet.Vehicle_Log
{
    /// <summary>
    /// Interaction logic for pageVehicleLog.xaml
    /// </summary>
    public partial class pageVehicleLog : Page
    {
        AdvObservableCollection<GARROLIA_Vehicle_Log> LogList = new AdvObservableCollection<GARROLIA_Vehicle_Log>();
        GetLogListParams LoadParams = new GetLogListParams();

        /// <summary>
        /// One-shot debounce timer: OnDBEvent starts it and the first tick stops it, so any number
        /// of change events within 2 s cause one reload.
        /// </summary>
        DispatcherTimer Load_Timer;
        BackgroundWorker bwLogLoader = null;
        /// <summary>
        /// Result of the last query, written on the worker thread and read by the completion
        /// handler on the UI thread.
        /// </summary>
        GARROLIA_VehicleLogList TmpLogList;
        /// <summary>
        /// Set by LoadVehicleLog whenever new parameters are stored and cleared by the worker
        /// before each query, so a request that arrives mid-query is not lost.
        /// </summary>
        bool NeedRefresh;

        public pageVehicleLog()
        {
            InitializeComponent();
            InitLogLoader();
            pgrLog.RowCnt = 200;
            pgrLog.ActPage = 1;

            if (GS.ActSyncMode == SyncMode.Window)
            {
                // A zero width hides the cabinet column in Window sync mode.
                colCabinet.Width = 0;
            }

            Load_Timer = new DispatcherTimer();
            Load_Timer.Interval = TimeSpan.FromMilliseconds(2000);
            Load_Timer.IsEnabled = false;
            Load_Timer.Tick += Load_Timer_Tick;

            slvLog.DataContext = LogList;

            LogList.OnRefreshFinshed += LogList_OnRefreshFinshed;
        }

        private void LogList_OnRefreshFinshed(AdvObservableCollection<GARROLIA_Vehicle_Log> sender)
        {
            TraceLog.Log.Debug("VehicleLogList_OnRefreshFinished");
            // Setting each column's width to its rendered width and then back to NaN makes the
            // GridView recompute auto width for the new rows; column 0 is left as it is.
            for (int i = 1; i < gvLog.Columns.Count; i++)
            {
                gvLog.Columns[i].Width = gvLog.Columns[i].ActualWidth;
                gvLog.Columns[i].Width = double.NaN;
            }
        }

        private void pgrLog_OnPagerChanged(Pager sender, PagerArgs args)
        {
            LoadVehicleLog();
        }

        private void InitLogLoader()
        {
            // The worker is created only once, so repeated calls don't attach the handlers twice.
            if (bwLogLoader != null) return;
            bwLogLoader = new BackgroundWorker();
            bwLogLoader.WorkerSupportsCancellation = true;
            bwLogLoader.DoWork += (a, b) =>
            {
                // Example: the user moves from page 1 to page 2 while page 1 is loading;
                // NeedRefresh becomes true again, so after the first query returns the loop runs
                // once more with the page-2 parameters, and only that result reaches the UI.
                while (NeedRefresh)
                {
                    NeedRefresh = false;
                    App.Debug("Get Vehicle log from DB.", 6);
                    TmpLogList = GARROLIA_Vehicle_Log.GetList(LoadParams.RowCnt, LoadParams.PageIndex, LoadParams.OrderColumn, LoadParams.Direction, LoadParams.SearchStr, LoadParams.DelStat);
                }
            };
            bwLogLoader.RunWorkerCompleted += (a, b) =>
            {
                App.Debug("Async loading completed.", 6);
                // Catches a request that set NeedRefresh after the loop ended but before this
                // handler ran; the worker is restarted and this result is dropped.
                if (NeedRefresh)
                {
                    bwLogLoader.RunWorkerAsync();
                    return;
                }
                // On error the spinner is hidden and LogList keeps its previous rows.
                if (b.Error != null)
                {
                    dplRefresh.Visibility = Visibility.Hidden;
                    frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                // A zero or negative total reaches the pager as 0.
                if (TmpLogList.TotalRowCnt > 0)
                {
                    pgrLog.TotalRowCnt = TmpLogList.TotalRowCnt;
                }
                else
                {
                    pgrLog.TotalRowCnt = 0;
                }
                LogList.RefreshList(TmpLogList.Logs);
                dplRefresh.Visibility = Visibility.Hidden;
            };
        }

        private void LoadVehicleLog()
        {
            try
            {

                TraceLog.Log.Debug("Load Vehicle log.");
                // The pager's row count, page and filter are captured here on the UI thread; the
                // worker reads only LoadParams.
                LoadParams.SetParams(pgrLog.RowCnt, pgrLog.ActPage, pgrLog.Filter, "A", GS.AktLanguage);
                NeedRefresh = true;
                dplRefresh.Visibility = Visibility.Visible;
                // If the worker is busy, the raised NeedRefresh flag makes it pick up these
                // parameters on its own.
                if (!bwLogLoader.IsBusy)
                {
                    TraceLog.Log.Debug("Start Load Vehicle Log async");
                    bwLogLoader.RunWorkerAsync();
                }
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            LoadVehicleLog();
            // Handlers are attached after the first load and removed in Page_Unloaded, so a page
            // that has been left no longer reacts to paging or database changes.
            pgrLog.OnPagerChanged += pgrLog_OnPagerChanged;
            frmMain.OnVEHICLE_LOG_Changed += OnDBEvent;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            pgrLog.OnPagerChanged -= pgrLog_OnPagerChanged;
            frmMain.OnVEHICLE_LOG_Changed -= OnDBEvent;
        }

        #region ONDBEvent
        public void OnDBEvent()
        {
            App.Debug("Vehicle Log / Trigger", 8);
            if (!Load_Timer.IsEnabled)
            {
                Load_Timer.IsEnabled = true;
            }
        }

        private void Load_Timer_Tick(object sender, EventArgs e)
        {
            Load_Timer.IsEnabled = false;
            App.Debug("Log / Timer Tick", 8);
            // Database changes trigger a reload only while the first page is shown; other pages
            // keep their rows until the user pages.
            if (pgrLog.ActPage == 1)
            {
                LoadVehicleLog();
            }
        }
        #endregion

        #region Edit, Info (On Selected Item)
        private GARROLIA_Vehicle_Log GetSelectedItem()
        {
            GARROLIA_Vehicle_Log retVal = null;
            try
            {
                if (slvLog.SelectedItem != null)
                {
                    // The as cast yields null for a selection of another type, which Edit and Info
                    // treat as nothing selected.
                    retVal = slvLog.SelectedItem as GARROLIA_Vehicle_Log;
                }
            }
            catch (Exception Ex)
            {
                App.Error("Exception VehicleLog - GetSelectedItem: " + Ex.Message);
                retVal = null;
            }
            return retVal;
        }
        #endregion

        #region EVENTOK
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Fleet);
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            GARROLIA_Vehicle_Log ActItem = GetSelectedItem();
            if (ActItem != null)
            {
                // Records that IsEditable rejects can't be edited by anyone, their creator
                // included.
                if (ActItem.IsEditable())
                {
                    // The creator, matched by GID_OID and OID against the logged-in user, may edit
                    // without the R_VehLog_EDIT right; anyone else needs that right.
                    if (ActItem.GID_OID == App.LoggedUser.GID && ActItem.OID == App.LoggedUser.OID)     // Creator
                    {
                        // The chosen entry is handed to the edit page through App.EditVehicleLog
                        // before navigating.
                        App.EditVehicleLog = ActItem;
                        frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleLogEdit);
                    }
                    else
                    {
                        if (App.LoggedUser.UserRights.R_VehLog_EDIT)
                        {
                            App.EditVehicleLog = ActItem;
                            frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleLogEdit);
                        }
                        else
                        {
                            frmMain.GetConfirmation(App.GlbStr.YouHaveNoPermFun, DialogType.tOk, MessageType.tInfo);
                        }
                    }
                }
                else
                {
                    frmMain.GetConfirmation(App.GlbStr.ThisRecNotEditAn, DialogType.tOk, MessageType.tInfo);
                }
            }
        }

        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            GARROLIA_Vehicle_Log ActItem = GetSelectedItem();
            if (ActItem != null)
            {
                frmMain.GetConfirmation(ActItem.GetInfo(GS.AktLanguage), DialogType.tOk, MessageType.tInfo);
            }
        }
        #endregion EVENTOK
    }
}
