/*
 * A WPF page that shows a paged, filterable list of GARROLIA_Resource items and lets the user
 * rename them, delete one or many, see status info and browse a paged history for one item. Each
 * list reload copies the pager's state into the shared ShowParams object and raises its
 * NeedRefresh flag. A BackgroundWorker fetches pages for as long as that flag stays raised, so
 * requests made while a fetch is running merge into one more fetch. The worker's completion
 * handler then fills the observable KeyList bound to the list box. ShowPanel switches the visible
 * panels between the list, delete and history modes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using GARROLIA_Term.Common;

using EVLELOR;
using EVLELOR.Common;
using EVLELOR.DataContexts;

namespace GARROLIA_Term
{
    public partial class pageKeys : System.Windows.Controls.Page
    {
        private enum PanelType { KeyList, History, Delete }

        /// <summary>
        /// Bound to lbKeys in Page_Loaded and refilled in place by RefreshList, so the binding
        /// stays attached across reloads.
        /// </summary>
        private AdvObservableCollection<GARROLIA_Resource> KeyList;
        /// <summary>
        /// Written by the worker thread and read only in RunWorkerCompleted, after the worker has
        /// finished.
        /// </summary>
        private GARROLIA_ResourceList TmpKeyList;
        private BackgroundWorker bwKeyTransfer;
        private string LBR = Environment.NewLine;
        /// <summary>
        /// Shared by the UI thread, which writes the request in LoadKeys, and the worker, which
        /// reads it and clears NeedRefresh.
        /// </summary>
        private GetListParams ShowParams = new GetListParams();

        /// <summary>
        /// The item whose history is shown, kept so that history pager changes reload the same
        /// item.
        /// </summary>
        private GARROLIA_Resource AktKey;
        private List<P_WEB_HISTORYResult> LogList;

        public pageKeys()
        {
            InitializeComponent();
            // Must run before any LoadKeys call, because LoadKeys uses bwKeyTransfer.
            InitKeyTransfer();

            KeyList = new AdvObservableCollection<GARROLIA_Resource>();
            
            btnSetKeyName.IsEnabled = App.LoggedUser.UserRights.R_Keys_EDIT;
            btnDeleteKey.IsEnabled = App.LoggedUser.UserRights.R_Keys_EDIT;
        }

        #region KeyTransfer

        private void InitKeyTransfer()
        {
            // Guards against attaching the handlers twice, which would run every fetch and
            // completion twice.
            if (bwKeyTransfer != null) { return; }
                
            bwKeyTransfer = new BackgroundWorker();
            bwKeyTransfer.WorkerSupportsCancellation = true;

            //Start KeyTransfer - Load
            bwKeyTransfer.DoWork += (a, b) =>
            {
                Thread.Sleep(10);
                // The flag is cleared before the fetch, so a LoadKeys call during GetList raises
                // it again and the loop fetches once more with the newer pager values.
                while (ShowParams.NeedRefresh)
                {
                    ShowParams.NeedRefresh = false;
                    GetResourceListParams pp = new GetResourceListParams();
                    // The search text is trimmed here, so filters that differ only in surrounding
                    // spaces give the same query.
                    pp.SetParams(ShowParams.RowCnt, ShowParams.PageIndex, ShowParams.SearchStr.Trim(), "A", "2,3", null, null);
                    TmpKeyList = GARROLIA_Resource.GetList(pp);
                }
            };
            
            bwKeyTransfer.RunWorkerCompleted += (a, b) =>
            {
                // The flag can be raised after the loop has ended but before this handler runs,
                // while IsBusy still made LoadKeys skip starting the worker, so the worker is
                // restarted here.
                if (ShowParams.NeedRefresh)
                {
                    bwKeyTransfer.RunWorkerAsync();
                    return;
                }
                // On failure the list keeps its previous contents and only the busy indicator is
                // hidden.
                if (b.Error != null)
                {
                    brdKeyRefresh.Visibility = Visibility.Hidden;
                    frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                pgrKeySelector.TotalRowCnt = TmpKeyList.TotalRowCnt;
                this.KeyList.RefreshList(TmpKeyList.Resources);
                brdKeyRefresh.Visibility = Visibility.Hidden;
            };
            //Stop KeyTransfer - Load
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            pgrKeySelector.RowCnt = GS.ResourceListCnt;
            pgrKeySelector.ActPage = 1;
            pgrKeySelector.OnPagerChanged += new Controls.Pager.OnPagerChangedHandler(pgrKeySelector_OnPagerChanged);
            // The key pager uses GS.OperLogoutTime, while the history pager below uses
            // GS.AutoLogoutTime.
            pgrKeySelector.FilterAutoLogoutTime = GS.OperLogoutTime;

            // Matches the page size of 200 that LoadNaplo passes to the history query.
            pgrHistory.RowCnt = 200;
            pgrHistory.ActPage = 1;
            pgrHistory.OnPagerChanged += new Controls.Pager.OnPagerChangedHandler(pgrHistory_OnPagerChanged);
            pgrHistory.FilterAutoLogoutTime = GS.AutoLogoutTime;

            lbKeys.DataContext = KeyList;
            LoadKeys();
        }

        private void pgrKeySelector_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
        {
            LoadKeys();
        }

        #endregion

        /// <summary>
        /// Shows the busy border and queues a reload with the pager's current page, size and
        /// filter. If the worker is already running, its loop or completion handler picks up the
        /// request.
        /// </summary>
        private void LoadKeys()
        {
            try
            {
                brdKeyRefresh.Visibility = Visibility.Visible;
                ShowParams.RowCnt = pgrKeySelector.RowCnt;
                ShowParams.PageIndex = pgrKeySelector.ActPage;
                ShowParams.SearchStr = pgrKeySelector.Filter;
                ShowParams.NeedRefresh = true;
                if (!bwKeyTransfer.IsBusy) { bwKeyTransfer.RunWorkerAsync(); }
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        #region MenuButtons

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        private void btnSetKeyName_Click(object sender, RoutedEventArgs e)
        {
            RenameAktKey();
        }

        private void lbKeys_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RenameAktKey();
        }

        private void RenameAktKey()
        {
            // Checked again because a double-click on the list reaches this method even when the
            // rename button is disabled.
            if (!App.LoggedUser.UserRights.R_Keys_EDIT) { return; }
            var s = lbKeys.SelectedItem;
            if (s == null) { return; }

            // This local variable hides the AktKey field, so renaming does not change which item
            // the history panel uses.
            var AktKey = (GARROLIA_Resource)s;
            
            InputData ID = new InputData(
                App.GlbStr.Enterkeyname,
                AktKey.NAME, "", "", "32",
                InputDataType.tString,
                "", false
            );
            frmMain.GetData(ref ID);
            var AktNewKeyName = ID.Value.Trim();
            // The comparison is exact and case-sensitive. For example, entering " abc " for an
            // item named "abc" trims to "abc" and returns without saving.
            if (AktNewKeyName == AktKey.NAME) { return; }

            if (AktNewKeyName == "")
            {
                frmMain.GetConfirmation(App.GlbStr.Keynamenotvalid, DialogType.tOk, MessageType.tError);
                return;
            }

            // Any non-null result counts as a name clash and stops the rename.
            var ResourceExists = DAL.P_TBL_RESOURCE_GET_BYNAME(AktNewKeyName, 2, "A");
            if (ResourceExists != null)
            {
                frmMain.GetConfirmation(App.GlbStr.Keynameisexists, DialogType.tOk, MessageType.tWarning);
                return;
            }

            AktKey.NAME = AktNewKeyName.Trim();
            AktKey.Save(App.LoggedUser);
            // Reloads the list so the list box shows the saved name.
            LoadKeys();
        }

        private void btnDeleteKey_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Delete);
            (lbKeys).SelectionMode = SelectionMode.Multiple;
            lbKeys.SelectedItems.Clear();
    }

        private void btnDeleteCancel_Click(object sender, RoutedEventArgs e)
        {
            lbKeys.SelectedItems.Clear();
            (lbKeys).SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.KeyList);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, no dialog appears, and the page still reloads and returns to
            // the list.
            if (lbKeys.SelectedItems.Count >= 1)
            {
                bool ExecDelete = false;
                // One item is confirmed by name, several by their count, for example "3 " followed
                // by the Keyswilldeleted text.
                if (lbKeys.SelectedItems.Count == 1)
                {
                    GARROLIA_Resource aRes = (GARROLIA_Resource)lbKeys.SelectedItems[0];
                    if (frmMain.GetConfirmation(App.GlbStr.Deletekey + LBR + App.GlbStr.Keyname + ": " + aRes.NAME + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) 
                            == MyDialogResult.tYes)
                    { ExecDelete = true; }
                }
                else
                {
                    if (frmMain.GetConfirmation(lbKeys.SelectedItems.Count.ToString() + " " + App.GlbStr.Keyswilldeleted + LBR + App.GlbStr.Areyousure,
                                                DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                    { ExecDelete = true; }
                }

                if (ExecDelete)
                {
                    // Items are deleted one at a time in selection order; an exception from Delete
                    // is not caught here and stops the rest of the loop.
                    foreach (var akt in lbKeys.SelectedItems)
                    {
                        ((GARROLIA_Resource)akt).Delete(App.LoggedUser);
                    }
                }
            }
            // Runs whether or not anything was deleted, and then restores single selection.
            LoadKeys();
            (lbKeys).SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.KeyList);
        }

        private void btnDeleteSelAll_Click(object sender, RoutedEventArgs e)
        {
            this.lbKeys.SelectAll();
        }

        private void btnDeleteSelNone_Click(object sender, RoutedEventArgs e)
        {
            (lbKeys).SelectedItems.Clear();
        }

        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var s = lbKeys.SelectedItem;
                if (s != null)
                {
                    // The status text is built in the current language, GS.AktLanguage.
                    frmMain.GetConfirmation(((GARROLIA_Resource)s).GetStatusInfo(GS.AktLanguage), DialogType.tOk, MessageType.tInfo);
                }
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnHistory_Click(object sender, RoutedEventArgs e)
        {
            // Resets to the first page before loading, so opening a new item's history never
            // starts on a page left over from an earlier item.
            pgrHistory.ActPage = 1;
            var s = lbKeys.SelectedItem;
            if (s != null)
            {
                AktKey = (GARROLIA_Resource)s;
                LoadNaplo();
                ShowPanel(PanelType.History);
            }
        }
        private void pgrHistory_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
        {
            LoadNaplo();
        }

        /// <summary>
        /// Loads one page of history for AktKey, using the history pager's page and filter, and
        /// binds it to slvLog.
        /// </summary>
        private void LoadNaplo()
        {
            try
            {
                LogList = DAL.P_WEB_HISTORY(null, null, AktKey.GID, AktKey.RID, 200, pgrHistory.ActPage, null, null, pgrHistory.Filter, GS.AktLanguage);
                slvLog.DataContext = LogList;

                // The total count comes from the first row's TOTALROWCNT, so an empty page sets
                // the total to 0.
                if (LogList.Count > 0) { pgrHistory.TotalRowCnt = (int)LogList[0].TOTALROWCNT; }
                else { pgrHistory.TotalRowCnt = 0; }
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnHistoryBack_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.KeyList);
        }

        /// <summary>
        /// All seven panels are hidden first, so each mode shows only its own panels. Delete mode
        /// keeps the list visible but hides the filter and the main menu.
        /// </summary>
        private void ShowPanel(PanelType PType)
        {
            pnlFilter.Visibility = Visibility.Hidden;
            pnlHistory.Visibility = Visibility.Hidden;
            pnlHistoryMenu.Visibility = Visibility.Hidden;
            pnlKeyList.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Hidden;
            pnlDelete.Visibility = Visibility.Hidden;
            pnlDeleteMenu.Visibility = Visibility.Hidden;

            switch (PType)
            {
                case PanelType.KeyList:
                    pnlFilter.Visibility = Visibility.Visible;
                    pnlKeyList.Visibility = Visibility.Visible;
                    pnlMenu.Visibility = Visibility.Visible;
                    break;
                case PanelType.History:
                    pnlHistory.Visibility = Visibility.Visible;
                    pnlHistoryMenu.Visibility = Visibility.Visible;
                    break;
                case PanelType.Delete:
                    pnlKeyList.Visibility = Visibility.Visible;
                    pnlDelete.Visibility = Visibility.Visible;
                    pnlDeleteMenu.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void btnOptions_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.KeyOptions);
        }
        #endregion

    }
}
