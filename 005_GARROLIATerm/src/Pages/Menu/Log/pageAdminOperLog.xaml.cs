/*
 * Shows the admin operation log one page at a time, loading each page on a background worker so
 * the UI stays responsive. LoadNaplo copies the pager's page size, page number and filter into the
 * shared LoadParams, raises NeedRefresh and starts the worker if it is idle. The worker keeps
 * querying while NeedRefresh is set. On completion, it feeds the total row count to the pager and
 * the rows to the bound LogList. Pager changes are only handled between Page_Loaded and
 * Page_Unloaded.
 */
using EVLELOR;
using EVLELOR.DataContexts;
using GARROLIA_Term.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Log
{
    /// <summary>
    /// Interaction logic for pageAdminOperLog.xaml
    /// </summary>
    public partial class pageAdminOperLog : Page
    {
        /// <summary>
        /// Created once by InitLogLoader and reused for every page load.
        /// </summary>
        private BackgroundWorker bwLogLoader;
        private AdvObservableCollection<P_WEB_ADMIN_OPER_LOG_GETALLResult> LogList = new AdvObservableCollection<P_WEB_ADMIN_OPER_LOG_GETALLResult>();
        /// <summary>
        /// Written by the worker thread and read in RunWorkerCompleted on the UI thread.
        /// </summary>
        private List<P_WEB_ADMIN_OPER_LOG_GETALLResult> TmpLogList;
        private GARROLIA_AOL_GetList_Params LoadParams = new GARROLIA_AOL_GetList_Params();
        /// <summary>
        /// Set by LoadNaplo and cleared by the worker, so repeated requests made during a load
        /// merge into one more query.
        /// </summary>
        private bool NeedRefresh;

        public pageAdminOperLog()
        {
            InitializeComponent();
            InitLogLoader();
            // The pager handler is attached only in Page_Loaded, so setting these defaults here
            // starts no load.
            pgrLog.RowCnt = 200;
            pgrLog.ActPage = 1;
            slvLog.DataContext = LogList;
            LogList.OnRefreshFinshed += LogList_OnRefreshFinshed;
        }

        private void LogList_OnRefreshFinshed(AdvObservableCollection<P_WEB_ADMIN_OPER_LOG_GETALLResult> sender)
        {
            GalveLor.TraceLog.Log.Debug("LogList_OnRefreshFinshed");
        }

        private void pgrLog_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
        {
            LoadNaplo();
            return;
        }

        private void InitLogLoader()
        {
            if (bwLogLoader != null) return; // Már létezik
                                             // BackGround Loggolás betöltése
            bwLogLoader = new BackgroundWorker
            { WorkerSupportsCancellation = true };
            bwLogLoader.DoWork += (a, b) =>
            {
                // If LoadNaplo sets the flag again while a query runs, the loop queries once more
                // with the newest LoadParams. For example, three quick page clicks lead to at most
                // two queries instead of three.
                while (NeedRefresh)
                {
                    NeedRefresh = false;
                    GalveLor.TraceLog.Log.Debug("Get Admin oper log from DB.");
                    TmpLogList = GARROLIA_AOL.GetList(LoadParams);
                }
                return;
            };
            bwLogLoader.RunWorkerCompleted += (a, b) =>
            {
                GalveLor.TraceLog.Log.Debug("Async loading completed.");
                if (NeedRefresh)
                {
                    bwLogLoader.RunWorkerAsync();
                    return;
                }
                if (b.Error != null)
                {
                    dplRefresh.Visibility = Visibility.Hidden;
                    _ = frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                // Every result row carries the total match count, so the first row gives the pager
                // its total; an empty page means zero matches.
                if (TmpLogList.Count > 0)
                {
                    pgrLog.TotalRowCnt = TmpLogList[0].TOTALROWCNT.Value;
                }
                else
                {
                    pgrLog.TotalRowCnt = 0;
                }
                LogList.RefreshList(TmpLogList);
                dplRefresh.Visibility = Visibility.Hidden;
            };

        }

        private void LoadNaplo()
        { // Populate pgrLog
            try
            {
                GalveLor.TraceLog.Log.Debug("LoadNaplo");
                // These are copied on every call so that the worker always reads the pager's
                // current state.
                LoadParams.RowCnt = pgrLog.RowCnt;
                LoadParams.PageIndex = pgrLog.ActPage;
                LoadParams.SearchStr = pgrLog.Filter;
                // The same fixed status value is sent with every load.
                LoadParams.DelStat = "A";
                NeedRefresh = true;
                dplRefresh.Visibility = Visibility.Visible;
                // A busy worker will see NeedRefresh on its next loop check or on completion, so
                // a second run is not started here.
                if (!bwLogLoader.IsBusy)
                {
                    GalveLor.TraceLog.Log.Debug("Start Load Admin oper log async");
                    bwLogLoader.RunWorkerAsync();
                }
            }
            catch (Exception e)
            {
                _ = frmMain.GetConfirmation(e.Message, DialogType.tOk, MessageType.tError);
            }
            return;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            LoadNaplo();
            // Attached after the first load, and removed in Page_Unloaded so the page does not
            // reload while it is off screen.
            pgrLog.OnPagerChanged += pgrLog_OnPagerChanged;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            pgrLog.OnPagerChanged -= pgrLog_OnPagerChanged;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // The back button returns to the log selector only when the admin operation log
            // setting is on and the user has web admin rights; otherwise it goes to the main menu.
            if (GS.AdminOperLog && App.LoggedUser.UserRights.rgtWebAdmin)
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.LogSelector);
            }
            else
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
            }
        }
    }
}
