/*
 * Shows a paged, filterable vehicle list, loaded on a BackgroundWorker, with create, edit,
 * multi-delete and info actions. LoadVehicleList copies the pager's page and filter into
 * VehicleLoadParams and raises NeedRefresh. The worker fetches while that flag is set, and its
 * completion handler restarts it or pushes the result into VehicleList, which is bound to the list
 * box. Before opening the editor, the page, filter, edited vehicle and scroll offset are kept on
 * App, and the next Page_Loaded restores them; btnBack_Click clears them. Delete mode switches the
 * list box to multiple selection and swaps the visible panels.
 */
using EVLELOR;
using EVLELOR.Common;
using GARROLIA_Term.Common;
using GARROLIA_Term.Controls;
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term.Pages.Menu.Fleet.Vehicle
{
    /// <summary>
    /// Interaction logic for pageVehicleList.xaml
    /// </summary>
    public partial class pageVehicleList : Page
    {
        // globális változók

        private GARROLIA_Vehicle AktVehicle;                             // Jarmu-konkrét

        /// <summary>
        /// Written by the worker thread and read in RunWorkerCompleted on the UI thread, which
        /// replaces it with each fetch.
        /// </summary>
        private GARROLIA_VehicleList TmpVehicleList = new GARROLIA_VehicleList(); // Jarmu-lista (nem globális!)

        /// <summary>
        /// DataContext of lbVehicleList; its RefreshList raises OnRefreshFinshed, which restores
        /// the selection after a return from editing.
        /// </summary>
        private AdvObservableCollection<GARROLIA_Vehicle> VehicleList = new AdvObservableCollection<GARROLIA_Vehicle>();     // Jarmulista-listBox-hoz

        /// <summary>
        /// Shared by the UI and the worker; after returning from the editor it is the same object
        /// kept in App.VehicleListParams.
        /// </summary>
        private GetListParams VehicleLoadParams = new GetListParams();  //Vehicle-lista lekéréséhez paraméterek

        private System.ComponentModel.BackgroundWorker bwVehicleTransfer;   // Háttérfolyamat a jármű-lista lekéréséhez

        private string LBR = Environment.NewLine;    // ListBox-ban a sortörés

        /// <summary>
        /// One-shot flag: cleared by the first finished refresh so that later paging or filtering
        /// does not re-select the edited vehicle.
        /// </summary>
        private bool SelectEditVehicleAfterLoad = false;    // A betöltés után legyen e kiválasztva? (A Jármű szerkesztésével visszatérve...)
                                                            // (...A szerkesztett jármű aktiválása a listABan)

        private PanelType ActPanel;

        enum PanelType
        {
            VehicleList,
            Delete
        }

        public pageVehicleList()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Must run before LoadVehicleList, which starts bwVehicleTransfer.
            InitVehicleTransfer();

            lbVehicleList.DataContext = VehicleList;

            //Ha nincs jogosultsága módosítani, akkor kikapcsolja a gombokat...
            btnNew.IsEnabled = App.LoggedUser.UserRights.R_Vehicle_EDIT;
            btnEdit.IsEnabled = App.LoggedUser.UserRights.R_Vehicle_EDIT;
            btnDelete.IsEnabled = App.LoggedUser.UserRights.R_Vehicle_EDIT;
            btnDeleteVehicle.IsEnabled = App.LoggedUser.UserRights.R_Vehicle_EDIT;

            // Set only by EditSelectedVehicle and cleared by btnBack_Click; when present, the page
            // and filter used before editing are reused, and selection and scroll are restored
            // after the load.
            if (App.VehicleListParams != null)
            {
                //Visszalépve előző képernyős állapotok...
                SelectEditVehicleAfterLoad = true;
                VehicleLoadParams = App.VehicleListParams;
            }
            else
            {
                // Fresh start: first page with the general row count, SearchStr left as the object
                // holds it.
                VehicleLoadParams.RowCnt = GS.GeneralListCnt;
                VehicleLoadParams.PageIndex = 1;
            }

            // The pager is filled from the params first because LoadVehicleList reads the page and
            // filter back from the pager.
            pgrVehicle.RowCnt = GS.GeneralListCnt;
            pgrVehicle.ActPage = VehicleLoadParams.PageIndex;
            pgrVehicle.Filter = VehicleLoadParams.SearchStr;
            pgrVehicle.OnPagerChanged += PgrVehicle_OnPagerChanged;
            pgrVehicle.FilterAutoLogoutTime = GS.AutoLogoutTime;

            VehicleList.OnRefreshFinshed += VehicleList_OnRefreshFinshed;

            LoadVehicleList();
        }

        private void VehicleList_OnRefreshFinshed(AdvObservableCollection<GARROLIA_Vehicle> sender)
        {
            if (SelectEditVehicleAfterLoad)
            {
                SelectEditVehicleAfterLoad = false;
                SetFocusVehicle(App.EditVehicle.GID, App.EditVehicle.VID);
                scrVehicleList.ScrollToVerticalOffset(App.VehicleListVerticalScrollOffset);
            }
        }

        private void InitVehicleTransfer()
        {
            if (bwVehicleTransfer == null)
            {
                bwVehicleTransfer = new System.ComponentModel.BackgroundWorker();
                bwVehicleTransfer.WorkerSupportsCancellation = true;
                bwVehicleTransfer.DoWork += (a, b) =>
                {
                    // The flag is cleared before each fetch, so a request arriving during GetList
                    // sets it again and the loop fetches once more, e.g. paging 1→2→3 quickly:
                    // page 2 is fetched, then page 3, since the params are read at fetch time.
                    System.Threading.Thread.Sleep(10);
                    while (VehicleLoadParams.NeedRefresh)
                    {
                        VehicleLoadParams.NeedRefresh = false;
                        TmpVehicleList = GARROLIA_Vehicle.GetList(VehicleLoadParams.RowCnt, VehicleLoadParams.PageIndex, null, null, VehicleLoadParams.SearchStr);
                    }
                };
                bwVehicleTransfer.RunWorkerCompleted += (a, b) =>
                {
                    // A request that came after the loop ended but before this handler ran starts
                    // the worker again instead of showing the older result; the loading overlay
                    // stays visible.
                    if (VehicleLoadParams.NeedRefresh)
                    {
                        bwVehicleTransfer.RunWorkerAsync();
                        return;
                    }
                    // On failure the list and pager keep their previous contents and only the
                    // overlay is hidden.
                    if (b.Error != null)
                    {
                        dplVehicleRefresh.Visibility = System.Windows.Visibility.Collapsed;
                        frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                        return;
                    }
                    pgrVehicle.TotalRowCnt = TmpVehicleList.TotalRowCnt;
                    VehicleList.RefreshList(TmpVehicleList.Vehicles);
                    dplVehicleRefresh.Visibility = System.Windows.Visibility.Collapsed;
                };
            }
        }

        private void LoadVehicleList()
        {
            try
            {
                dplVehicleRefresh.Visibility = System.Windows.Visibility.Visible;
                VehicleLoadParams.PageIndex = pgrVehicle.ActPage;
                VehicleLoadParams.SearchStr = pgrVehicle.Filter;
                VehicleLoadParams.NeedRefresh = true;
                // When the worker is busy, the raised flag is picked up by its loop or by
                // RunWorkerCompleted; RunWorkerAsync on a busy worker would throw.
                if (!bwVehicleTransfer.IsBusy)
                {
                    bwVehicleTransfer.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void EditSelectedVehicle()
        {
            // Checked here as well because a double-click on the list reaches this method even
            // when btnEdit is disabled.
            if (!App.LoggedUser.UserRights.R_Vehicle_EDIT) return;

            object obj = lbVehicleList.SelectedItem;
            if (obj != null)
            {
                AktVehicle = (GARROLIA_Vehicle)obj;
                App.EditVehicle = AktVehicle;
                if (App.EditVehicle != null)
                {
                    // Keeps the list state so that Page_Loaded can restore page, filter, selection
                    // and scroll when the editor returns here.
                    App.VehicleListParams = VehicleLoadParams;
                    App.VehicleListVerticalScrollOffset = scrVehicleList.ContentVerticalOffset;
                    frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleEdit);
                }
            }
        }

        private void PgrVehicle_OnPagerChanged(Pager sender, PagerArgs args)
        {
            LoadVehicleList();
        }

        private void Page_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void btnNew_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (App.LoggedUser.UserRights.R_Vehicle_EDIT)
            {
                // A fresh object is handed to the editor; EditVehicle now points to it instead of
                // a list item.
                App.EditVehicle = GARROLIA_Vehicle.CreateNew();
                frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleEdit);
            }
        }

        private void btnEdit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            EditSelectedVehicle();
        }

        private void btnDeleteVehicle_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Enters delete mode with an empty multiple selection, so the item picked in single
            // mode is not marked for deletion.
            lbVehicleList.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            lbVehicleList.SelectedItems.Clear();
            ShowPanel(PanelType.Delete);
        }

        private void lbVehicle_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditSelectedVehicle();
        }

        private void btnDeleteCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            lbVehicleList.SelectedItems.Clear();
            // Back to single selection so that edit, info and double-click act on one item again.
            lbVehicleList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            ShowPanel(PanelType.VehicleList);
        }

        private void btnDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DeleteSelectedVehicles();
        }

        private void btnDeleteSelAll_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            lbVehicleList.SelectAll();
        }

        private void btnDeleteSelNone_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            lbVehicleList.SelectedItems.Clear();
        }

        private void btnBack_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            App.VehicleListVerticalScrollOffset = 0;
            App.EditVehicle = null;
            App.VehicleListParams = null;
            frmMain.ChangeFrameSrc(GARROLIAFrame.Fleet);
        }

        private void DeleteSelectedVehicles()
        {
            // With nothing selected no dialog appears, but the list still reloads and the page
            // leaves delete mode.
            if (lbVehicleList.SelectedItems.Count >= 1)
            {
                bool canDelete = false;

                // One item: the confirmation shows its name; several items: it shows only their
                // count.
                if (lbVehicleList.SelectedItems.Count == 1)
                {
                    GARROLIA_Vehicle del = (GARROLIA_Vehicle)lbVehicleList.SelectedItems[0];
                    if (frmMain.GetConfirmation(App.GlbStr.DeleteVehicle + LBR + App.GlbStr.Name + ": " + del.NAME + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                    {
                        canDelete = true;
                    }
                }
                else if (frmMain.GetConfirmation(lbVehicleList.SelectedItems.Count.ToString() + " " + App.GlbStr.VehicleWillDelet + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                {
                    canDelete = true;
                }

                if (canDelete)
                {
                    foreach (GARROLIA_Vehicle del in lbVehicleList.SelectedItems)
                    {
                        //Törli a kiválasztott elemeket
                        del.Delete(App.LoggedUser);
                    }
                }
            }

            // Reloads and leaves delete mode whether the user confirmed or cancelled.
            LoadVehicleList();

            lbVehicleList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            ShowPanel(PanelType.VehicleList);
        }

        //A kiválasztott panelt megjeleníti
        private void ShowPanel(PanelType SPanel)
        {
            // Every panel is collapsed first, so only the ones listed for the chosen mode end up
            // visible.
            HideAllPanel();
            ActPanel = SPanel;

            switch (SPanel)
            {
                case PanelType.VehicleList:
                    pnlVehicleList.Visibility = System.Windows.Visibility.Visible;
                    pnlVehicleListMenu.Visibility = System.Windows.Visibility.Visible;
                    pnlFilter.Visibility = System.Windows.Visibility.Visible;
                    break;
                // Delete mode keeps the list but hides the list menu and the filter, so paging and
                // filtering are not offered while items are selected.
                case PanelType.Delete:
                    pnlDelete.Visibility = System.Windows.Visibility.Visible;
                    pnlDeleteMenu.Visibility = System.Windows.Visibility.Visible;
                    // Jármű-listát is meghagyja!
                    pnlVehicleList.Visibility = System.Windows.Visibility.Visible;
                    break;
            }
        }

        private void HideAllPanel()
        {
            pnlVehicleList.Visibility = System.Windows.Visibility.Collapsed;
            pnlVehicleListMenu.Visibility = System.Windows.Visibility.Collapsed;
            pnlDelete.Visibility = System.Windows.Visibility.Collapsed;
            pnlDeleteMenu.Visibility = System.Windows.Visibility.Collapsed;
            pnlFilter.Visibility = System.Windows.Visibility.Collapsed;
        }

        //Kizárólagos fókuszba hozza a lista elemet
        private bool SetFocusVehicle(int GID, int VID)
        {
            bool bRes = false;
            try
            {
                // Scans all loaded items and selects the one with matching GID and VID; if several
                // match, the last one stays selected, and if none match the selection is unchanged
                // and false is returned.
                foreach (GARROLIA_Vehicle aV in lbVehicleList.Items)
                {
                    if ((aV.GID == GID) && (aV.VID == VID))
                    {
                        lbVehicleList.SelectedItem = aV;
                        bRes = true;
                    }
                }
            }
            catch (Exception ex)
            {
                bRes = false;
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
            return bRes;
        }

        private void btnInfo_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                object obj = lbVehicleList.SelectedItem;
                if (obj != null)
                {
                    GARROLIA_Vehicle aVeh = (GARROLIA_Vehicle)obj;
                    if (aVeh != null)
                    {
                        // Each key is a label and each value its data; they are shown together in
                        // one confirmation dialog.
                        System.Collections.Generic.Dictionary<string, string> Par = new System.Collections.Generic.Dictionary<string, string>();
                        Par.Add("GID: ", aVeh.GID.ToString());
                        Par.Add("VID: ", aVeh.VID.ToString());
                        Par.Add(App.GlbStr.Name + ": ", aVeh.NAME);
                        frmMain.GetConfirmation(Par, DialogType.tOk, MessageType.tInfo);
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
