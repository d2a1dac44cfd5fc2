/*
 * Shows the log as a paged list and loads each page on a background worker, so the database query
 * never blocks the UI. Paging, page load and database change events all call LoadNaplo. LoadNaplo
 * stores the query parameters, raises the NeedRefresh flag and starts the worker only if it is
 * idle, so requests that overlap collapse into as few fetches as needed. Change events go through
 * a 2-second timer and reload only page 1. Picking a row with a photo enables a button that swaps
 * the list for a full-size image view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Threading;
using System.ComponentModel;
using System.Windows.Threading;
using System.IO;

using EVLELOR;
using EVLELOR.Common;
using EVLELOR.Db;
using EVLELOR.DataContexts;
using EVLELOR.GARROLIA_Classes;
using GARROLIA_Term.Common;
using GARROLIA_Term.Controls;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageLog.xaml
    /// </summary>
    public partial class pageLog : Page
    {
        /// <summary>
        /// This timer debounces database change notifications and runs only after OnDBEvent enables
        /// it.
        /// </summary>
        private DispatcherTimer Load_Timer;

        /// <summary>
        /// LogList is bound to the list view. TmpLogList is written on the worker thread and read
        /// only in the completion handler, which runs on the UI thread.
        /// </summary>
        private AdvObservableCollection<P_WEB_LOG_BIN_GETALLResult> LogList = new AdvObservableCollection<P_WEB_LOG_BIN_GETALLResult>();
        private GetLogListParams LoadParams = new GetLogListParams();
        BackgroundWorker bwLogLoader;

        List<P_WEB_LOG_BIN_GETALLResult> TmpLogList;
        /// <summary>
        /// This flag is set by each LoadNaplo call and cleared by the worker before each fetch.
        /// </summary>
        private Boolean NeedRefresh;

        P_WEB_LOG_BIN_GETALLResult ActLog;

        public pageLog()
        {
            InitializeComponent();
            InitLogLoader();

            // These are set before any load so the first LoadParams use 200 rows on page 1.
            pgrLog.RowCnt = 200;
            pgrLog.ActPage = 1;

            Load_Timer = new DispatcherTimer();
            Load_Timer.Interval = TimeSpan.FromMilliseconds(2000);
            Load_Timer.IsEnabled = false;
            Load_Timer.Tick += new EventHandler(Load_Timer_Tick);

            slvLog.DataContext = LogList;
            LogList.OnRefreshFinshed += LogList_OnRefreshFinshed;
        }

        private void LogList_OnRefreshFinshed(AdvObservableCollection<P_WEB_LOG_BIN_GETALLResult> sender)
        {
            GalveLor.TraceLog.Log.Debug("LogList_OnRefreshFinshed");
            // Evil hack to enable auto sizing columns.
            // Before first load columns have no size. Remember current size then set Nan(to enable resize).
            foreach (var tmpGVC in gvLog.Columns)
            {
                // Assigning a concrete width first makes the following NaN assignment a real
                // change, which makes the column measure itself again. Setting NaN on a column
                // that is already NaN would leave it as it is.
                tmpGVC.Width = tmpGVC.ActualWidth;
                tmpGVC.Width = double.NaN;
            }


        }



        private void pgrLog_OnPagerChanged(Pager sender, PagerArgs args)
        {
            // After a page change the previous selection no longer applies, so the photo button is
            // hidden before the reload.
            btnPhoto.Visibility = Visibility.Hidden;
            LoadNaplo("", "");
        }

        private void InitLogLoader()
        {
            // The worker is built once, so its handlers are never attached twice.
            if (bwLogLoader != null)
            {
                return;
            }

            bwLogLoader = new BackgroundWorker();
            bwLogLoader.WorkerSupportsCancellation = true;
            bwLogLoader.DoWork += delegate (object s, DoWorkEventArgs args)
            {
                // The flag is cleared before the fetch. A LoadNaplo call during GetList raises it
                // again, so the loop fetches once more with the latest LoadParams, and only the
                // last result stays in TmpLogList.
                while (NeedRefresh)
                {
                    NeedRefresh = false;

                    App.Debug("Get naplo from DB.", 6);
                    TmpLogList = GARROLIA_Log.GetList(LoadParams);
                }
            };

            bwLogLoader.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs args)
            {
                App.Debug("Async loading completed.", 6);
                // This catches a request that came after the loop ended but before this handler
                // ran. The worker restarts and this result is dropped, together with any error it
                // carried.
                if (NeedRefresh)
                {
                    bwLogLoader.RunWorkerAsync();
                    return;
                }
                if (args.Error != null)
                {
                    dplRefresh.Visibility = Visibility.Hidden;
                    frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                // Every row carries the total row count, so it is read from the first row; an
                // empty page sets the total to 0.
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

        private void LoadNaplo(string log_typ, string del_stat)
        {
            try
            {
                GalveLor.TraceLog.Log.Debug("LoadNaplo");
                // The parameters are read from the pager on each call, so a reload follows the
                // current page and filter.
                LoadParams.SetParams(pgrLog.RowCnt, pgrLog.ActPage, pgrLog.Filter, "A", GS.AktLanguage);

                NeedRefresh = true;
                dplRefresh.Visibility = Visibility.Visible;

                // When the worker is busy, the raised flag is enough: the DoWork loop or the
                // completion handler picks up the new parameters.
                if (!bwLogLoader.IsBusy)
                {
                    GalveLor.TraceLog.Log.Debug("Start LoadNaplo async");
                    bwLogLoader.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);

            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Aktuális tábla betöltése
            LoadNaplo("", "");
            // The handler is attached after the first load. Unloaded removes it with a new
            // delegate for the same method, which compares equal by target and method, so repeated
            // Loaded/Unloaded cycles don't stack handlers.
            pgrLog.OnPagerChanged += new Pager.OnPagerChangedHandler(pgrLog_OnPagerChanged);
            // DB_Eventek feliratkozása
            frmMain.OnLOG_BIN_Changed += OnDBEvent;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            pgrLog.OnPagerChanged -= new Pager.OnPagerChangedHandler(pgrLog_OnPagerChanged);
            frmMain.OnLOG_BIN_Changed -= OnDBEvent;
        }

        public void OnDBEvent()
        {
            App.Debug("Log / Trigger", 8);
            // The timer is enabled only when idle, so a burst of events leads to one reload 2 s
            // after the first event, not one per event.
            if (!Load_Timer.IsEnabled)
            {
                Load_Timer.IsEnabled = true;
            }
        }

        private void Load_Timer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it one-shot; the next database event arms it again.
            Load_Timer.IsEnabled = false;
            App.Debug("Log / Timer Tick", 8);

            // Ha nem lapozunk, akkor ujratöltjük az aktuális tartalmat
            if (pgrLog.ActPage == 1)
            {
                LoadNaplo("", "");
            }
        }

        #region Eseménykezelők
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Users with the web-admin right return to the log selector only when admin operation
            // logging is on; everyone else returns to the main menu.
            if(GS.AdminOperLog && App.LoggedUser.UserRights.rgtWebAdmin)
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.LogSelector);
            }
            else
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
            }
        }


        #endregion

        private void slvLog_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (slvLog.SelectedItem != null)
            {
                // The selected row is kept in ActLog for ShowPhoto after the click.
                ActLog = (P_WEB_LOG_BIN_GETALLResult)slvLog.SelectedItem;
                btnPhoto.Visibility = frmMain.BoolToVisibility(ActLog.HasPhoto);
            }
            else
            {
                btnPhoto.Visibility = Visibility.Hidden;
            }
        }

        private void btnPhoto_Click(object sender, RoutedEventArgs e)
        {
            ShowPhoto();
        }

        private void ShowPhoto()
        {
            // If the file is missing nothing changes and the list stays visible. PhotoPath must be
            // an absolute path, because Uri(string) accepts only absolute URIs.
            if (System.IO.File.Exists(ActLog.PhotoPath)) 
            {
                pnlContent.Visibility = Visibility.Hidden;
                pnlMenu.Visibility = Visibility.Hidden;
                pnlPhoto.Visibility = Visibility.Visible;
                pnlPhotoMenu.Visibility = Visibility.Visible;

                ImageSource imgSource = new BitmapImage(new Uri(ActLog.PhotoPath));
                imgPhoto.Source = imgSource;
                lblDate.Text = CU.GetLongDateTimeStr(ActLog.DATE_E);
                lblUsername.Text = ActLog.OWNER_NAME;
            }


        }
        /// <summary>
        /// Reverses the four visibility changes made by ShowPhoto, bringing back the list and its
        /// menu.
        /// </summary>
        private void HidePhoto()
        {
            pnlPhoto.Visibility = Visibility.Hidden;
            pnlPhotoMenu.Visibility = Visibility.Hidden;

            pnlContent.Visibility = Visibility.Visible;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void btnPhotoBack_Click(object sender, RoutedEventArgs e)
        {
            HidePhoto();
        }
    }
}
