/*
 * Shows a paged, filterable list of park places and lets users with the edit right create, edit,
 * inspect and delete them. LoadPPlaceList copies page and filter from the pager into
 * PPlaceLoadParams, sets NeedRefresh and starts the background worker if idle. The worker fetches
 * until no new request is pending, and its completion handler fills the bound collection and the
 * pager total on the UI thread. Before opening the editor, the load parameters and scroll offset
 * are stored on App. On return, Page_Loaded restores them, and the first finished refresh
 * reselects the edited place and restores the scroll position. Delete mode switches the list to
 * multiple selection, confirms, deletes each selected place and reloads.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;
using EVLELOR.Common;
using GARROLIA_Term.Common;
using System.ComponentModel;
using GARROLIA_Term.Controls;
using GARROLIA_Term.Pages.Menu.Fleet;
using System.Threading;
namespace GARROLIA_Term.Pages.Menu.Fleet.ParkPlace
{
    /// <summary>
    /// Interaction logic for pageParkPlaceList.xaml
    /// </summary>
    public partial class pageParkPlaceList : Page
    {
        /// <summary>
        /// Place last opened for editing via EditSelectedPPlace.
        /// </summary>
        private GARROLIA_ParkPlace AktPPlace;
        /// <summary>
        /// Result of the latest GetList; written on the worker thread and read in
        /// RunWorkerCompleted on the UI thread.
        /// </summary>
        private GARROLIA_ParkPlaceList TmpPPlaceList = new GARROLIA_ParkPlaceList();
        private BackgroundWorker bwPPlaceTransfer;
        /// <summary>
        /// Bound to lbPPlaceList; refilled through RefreshList, which raises OnRefreshFinshed.
        /// </summary>
        private AdvObservableCollection<GARROLIA_ParkPlace> PPlaceList = new AdvObservableCollection<GARROLIA_ParkPlace>();
        /// <summary>
        /// Set when returning from the editor; consumed once by PPlaceList_OnRefreshFinshed.
        /// </summary>
        private bool SelectEditPPlaceAfterLoad = false;
        /// <summary>
        /// Shared by UI and worker: rows per page, page index, filter and the NeedRefresh request
        /// flag.
        /// </summary>
        private GetListParams PPlaceLoadParams = new GetListParams();
        private String LBR = Environment.NewLine;
        private enum PanelType { PPlaceList, Delete }
        /// <summary>
        /// Set by ShowPanel to the panel currently shown.
        /// </summary>
        private PanelType ActPanel;

        public pageParkPlaceList()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The worker must exist before LoadPPlaceList, which reads bwPPlaceTransfer.IsBusy.
            InitPPlaceTransfer();

            //DataContext setzen
            lbPPlaceList.DataContext = PPlaceList;

            //Rechte setzen
            btnNew.IsEnabled = App.LoggedUser.UserRights.R_PPlace_EDIT;
            btnEdit.IsEnabled = App.LoggedUser.UserRights.R_PPlace_EDIT;
            btnDelete.IsEnabled = App.LoggedUser.UserRights.R_PPlace_EDIT;
            btnDeletePPlace.IsEnabled = App.LoggedUser.UserRights.R_PPlace_EDIT;

            // Saved parameters mean the user is coming back from the editor, so the earlier page
            // and filter are reused instead of page 1.
            if (App.PPlaceListParams != null)
            {
                SelectEditPPlaceAfterLoad = true;
                PPlaceLoadParams = App.PPlaceListParams;
            }
            else
            {
                PPlaceLoadParams.RowCnt = GS.GeneralListCnt;
                PPlaceLoadParams.PageIndex = 1;
            }

            // The pager is set from the parameters because LoadPPlaceList reads ActPage and Filter
            // back from it.
            pgrPPlace.RowCnt = GS.GeneralListCnt;
            pgrPPlace.ActPage = PPlaceLoadParams.PageIndex;
            pgrPPlace.Filter = PPlaceLoadParams.SearchStr;
            pgrPPlace.OnPagerChanged += PgrPPlace_OnPagerChanged;
            pgrPPlace.FilterAutoLogoutTime = GS.AutoLogoutTime;

            PPlaceList.OnRefreshFinshed += PPlaceList_OnRefreshFinshed;

            LoadPPlaceList();
        }

        private void PPlaceList_OnRefreshFinshed(AdvObservableCollection<GARROLIA_ParkPlace> sender)
        {
            // Runs after the list is filled so the edited place can be found; clearing the flag
            // stops later refreshes from reselecting and rescrolling.
            if (SelectEditPPlaceAfterLoad)
            {
                SelectEditPPlaceAfterLoad = false;
                SetFocusPPlace(App.EditParkPlace.GID, App.EditParkPlace.PID);
                scrPPlaceList.ScrollToVerticalOffset(App.PPlaceListVerticalScrollOffset);
            }
        }

        private void InitPPlaceTransfer()
        {
            // Keeps one worker per page instance even if Page_Loaded runs again.
            if (bwPPlaceTransfer != null)
            { return; }
            bwPPlaceTransfer = new BackgroundWorker();
            bwPPlaceTransfer.WorkerSupportsCancellation = true;

            bwPPlaceTransfer.DoWork += (a, b) =>
            {
                Thread.Sleep(10);
                // The flag is cleared before fetching, so a request made while GetList runs causes
                // another pass with the current parameters; only the last result is kept.
                while (PPlaceLoadParams.NeedRefresh)
                {
                    PPlaceLoadParams.NeedRefresh = false;
                    TmpPPlaceList = GARROLIA_ParkPlace.GetList(PPlaceLoadParams.RowCnt, PPlaceLoadParams.PageIndex, null, null, PPlaceLoadParams.SearchStr, null, "A");
                }
                return;
            };
            bwPPlaceTransfer.RunWorkerCompleted += (a, b) =>
            {
                // A request that arrived after DoWork left its loop restarts the worker instead of
                // showing an outdated page.
                if (PPlaceLoadParams.NeedRefresh)
                {
                    bwPPlaceTransfer.RunWorkerAsync();
                    return;
                }
                // On error the indicator is hidden and the message shown; the list keeps its
                // previous contents.
                if (b.Error != null)
                {
                    dplPPlaceRefresh.Visibility = Visibility.Hidden;
                    frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                pgrPPlace.TotalRowCnt = TmpPPlaceList.TotalRowCnt;
                PPlaceList.RefreshList(TmpPPlaceList.ParkPlaces);
                dplPPlaceRefresh.Visibility = Visibility.Hidden;
            };
        }

        private void LoadPPlaceList()
        {
            try
            {
                // The indicator stays visible until RunWorkerCompleted hides it.
                dplPPlaceRefresh.Visibility = Visibility.Visible;

                PPlaceLoadParams.PageIndex = pgrPPlace.ActPage;
                PPlaceLoadParams.SearchStr = pgrPPlace.Filter;
                PPlaceLoadParams.NeedRefresh = true;
                // If the worker is busy, it picks up NeedRefresh in its loop or in its completion
                // handler, so no second run is started.
                if (!bwPPlaceTransfer.IsBusy)
                {
                    bwPPlaceTransfer.RunWorkerAsync();

                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void EditSelectedPPlace()
        {
            // The right is checked here too because a double-click also reaches this method, not
            // only the disabled Edit button.
            if (!App.LoggedUser.UserRights.R_PPlace_EDIT)
            { return; }
            if (lbPPlaceList.SelectedItem != null)
            {
                AktPPlace = (GARROLIA_ParkPlace)lbPPlaceList.SelectedItem;
                App.EditParkPlace = AktPPlace;
                if (App.EditParkPlace != null)
                {
                    // Saved so the list can reopen on the same page, filter and scroll position
                    // after editing.
                    App.PPlaceListParams = PPlaceLoadParams;
                    App.PPlaceListVerticalScrollOffset = scrPPlaceList.ContentVerticalOffset;
                    frmMain.ChangeFrameSrc(GARROLIAFrame.ParkPlaceEdit);
                }
            }
        }

        private void PgrPPlace_OnPagerChanged(Pager sender, PagerArgs args)
        {
            LoadPPlaceList();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (App.LoggedUser.UserRights.R_PPlace_EDIT)
            {
                // A fresh place is created and the editor opened; no list position is saved here.
                App.EditParkPlace = GARROLIA_ParkPlace.CreateNew();
                frmMain.ChangeFrameSrc(GARROLIAFrame.ParkPlaceEdit);
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            EditSelectedPPlace();
        }

        private void btnDeletePPlace_Click(object sender, RoutedEventArgs e)
        {
            // Delete mode uses multiple selection and starts with nothing selected.
            lbPPlaceList.SelectionMode = SelectionMode.Multiple;
            lbPPlaceList.SelectedItems.Clear();
            ShowPanel(PanelType.Delete);
        }

        private void lbPPlace_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditSelectedPPlace();
        }

        private void btnDeleteCancel_Click(object sender, RoutedEventArgs e)
        {
            lbPPlaceList.SelectedItems.Clear();
            // Leaving delete mode restores single selection, which editing and info rely on.
            lbPPlaceList.SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.PPlaceList);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteSelectedPPlaces();
        }

        private void btnDeleteSelAll_Click(object sender, RoutedEventArgs e)
        {
            lbPPlaceList.SelectAll();
        }

        private void btnDeleteSelNone_Click(object sender, RoutedEventArgs e)
        {
            lbPPlaceList.SelectedItems.Clear();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the saved state makes the next visit start at page 1 with no filter restore
            // or reselection.
            App.PPlaceListVerticalScrollOffset = 0;
            App.EditParkPlace = null;
            App.PPlaceListParams = null;
            frmMain.ChangeFrameSrc(GARROLIAFrame.Fleet);
        }

        private void DeleteSelectedPPlaces()
        {
            // One selected place is confirmed by name; several by count, e.g. 3 selected gives "3
            // " + PPlaceWillDelete.
            if (lbPPlaceList.SelectedItems.Count >= 1)
            {

                Boolean DoDelete = false;
                if (lbPPlaceList.SelectedItems.Count == 1)
                {
                    GARROLIA_ParkPlace SelPPlace = (GARROLIA_ParkPlace)lbPPlaceList.SelectedItems[0];
                    if (frmMain.GetConfirmation(App.GlbStr.DeleteParkPlace + LBR +
                                                App.GlbStr.Name + ": " + SelPPlace.NAME + LBR +
                                                App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                    { DoDelete = true; }
                }
                else
                {
                    if (frmMain.GetConfirmation(lbPPlaceList.SelectedItems.Count.ToString() + " " + App.GlbStr.PPlaceWillDelete + LBR +
                                                App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                    { DoDelete = true; }
                }
                if (DoDelete)
                {
                    // Each confirmed place is deleted separately in the name of the logged-in
                    // user.
                    foreach (GARROLIA_ParkPlace PPlaceToDelete in lbPPlaceList.SelectedItems)
                    {
                        PPlaceToDelete.Delete(App.LoggedUser);
                    }
                }
            }
            // Reload and the return to list mode happen even when nothing was selected or the user
            // declined.
            LoadPPlaceList();
            lbPPlaceList.SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.PPlaceList);
        }

        /// <summary>
        /// Hides every panel, then shows the set for the mode; the list panel is visible in both
        /// modes, the filter only in list mode.
        /// </summary>
        private void ShowPanel(PanelType SPanel)
        {
            HideAllPanel();
            ActPanel = SPanel;
            switch (SPanel)
            {
                case PanelType.PPlaceList:
                    {
                        pnlPPlaceList.Visibility = Visibility.Visible;
                        pnlPPlaceListMenu.Visibility = Visibility.Visible;
                        pnlFilter.Visibility = Visibility.Visible;
                        break;
                    }
                case PanelType.Delete:
                    {
                        pnlDelete.Visibility = Visibility.Visible;
                        pnlDeleteMenu.Visibility = Visibility.Visible;
                        pnlPPlaceList.Visibility = Visibility.Visible;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        private void HideAllPanel()
        {
            pnlPPlaceList.Visibility = Visibility.Hidden;
            pnlPPlaceListMenu.Visibility = Visibility.Hidden;
            pnlDelete.Visibility = Visibility.Hidden;
            pnlDeleteMenu.Visibility = Visibility.Hidden;
            pnlFilter.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Selects the item matching both GID and PID; if several match, the last stays selected;
        /// returns true when any matched.
        /// </summary>
        private Boolean SetFocusPPlace(int GID, int PID)
        {
            Boolean res = false;
            try
            {
                foreach (GARROLIA_ParkPlace PPlace in lbPPlaceList.Items)
                {
                    if (PPlace.GID == GID && PPlace.PID == PID)
                    {
                        lbPPlaceList.SelectedItem = PPlace;
                        res = true;
                    }
                }
            }
            catch (Exception ex)
            {
                res = false;
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
            return res;
        }

        /// <summary>
        /// Shows GID, PID, name and the Free flag as Yes/No for the selected place.
        /// </summary>
        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lbPPlaceList.SelectedItem != null)
                {
                    GARROLIA_ParkPlace SelPlace = (GARROLIA_ParkPlace)lbPPlaceList.SelectedItem;
                    if (SelPlace != null)
                    {
                        Dictionary<string, string> Infomation = new Dictionary<string, string>
                        {
                            { "GID: ",          SelPlace.GID.ToString() },
                            { "PID: ",          SelPlace.PID.ToString() },
                            { App.GlbStr.Name + ": ",      SelPlace.NAME }
                        };
                        String FreeStr = SelPlace.Free ? App.GlbStr.Yes : App.GlbStr.No;
                        Infomation.Add(App.GlbStr.Free + ": ", FreeStr);
                        frmMain.GetConfirmation(Infomation, DialogType.tOk, MessageType.tInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
    }
}
