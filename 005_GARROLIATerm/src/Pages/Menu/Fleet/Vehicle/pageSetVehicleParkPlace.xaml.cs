/*
 * Lets the user pick a park place for a vehicle from a paged, filterable list, or create a new
 * one, and hands the pick back through App.SelectedParkPlace. LoadPPlaceList copies the pager
 * state into PPlaceLoadParams, raises NeedRefresh and starts a BackgroundWorker that fetches one
 * page. The worker's completion handler feeds the result into PPlaceList, and that list's
 * OnRefreshFinshed event leads to SelectCurrentParkPlace marking the pick again. TmpPPlace holds
 * the pick across reloads and checkbox events, and App.SelectedParkPlace is only written in
 * btnSave_Click.
 */
using EVLELOR;
using EVLELOR.Common;
using GARROLIA_Term.Common;
using GARROLIA_Term.Controls;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Fleet.Vehicle
{
    public partial class pageSetVehicleParkPlace : Page
    {
        /// <summary>
        /// Created once by InitPPlaceTransfer, which must run before LoadPPlaceList uses it.
        /// </summary>
        private BackgroundWorker bwPPlaceTransfer;
        /// <summary>
        /// Written by DoWork on the worker thread and read by the completion handler on the UI
        /// thread.
        /// </summary>
        private GARROLIA_ParkPlaceList TmpPPlaceList = new GARROLIA_ParkPlaceList();

        /// <summary>
        /// Park place picked so far; null means no pick.
        /// </summary>
        private GARROLIA_ParkPlace TmpPPlace;
        private AdvObservableCollection<GARROLIA_ParkPlace> PPlaceList = new AdvObservableCollection<GARROLIA_ParkPlace>();
        /// <summary>
        /// NeedRefresh works as a pending-request flag shared by LoadPPlaceList and the worker.
        /// </summary>
        private GetListParams PPlaceLoadParams = new GetListParams();
        private String LBR = System.Environment.NewLine;
      
     
        public pageSetVehicleParkPlace()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts from the app-wide pick, so the first load marks the previously chosen place.
            TmpPPlace = App.SelectedParkPlace;

            InitPPlaceTransfer();
            lbPPlaceList.DataContext = PPlaceList;
            // Non-short-circuit OR on two bools: either right enables creating a place.
            btnNew.IsEnabled = App.LoggedUser.UserRights.R_PPlace_EDIT
                                     | GS.FLT_UserCanCreatePPlace;

            PPlaceLoadParams.RowCnt = GS.GeneralListCnt;
            PPlaceLoadParams.PageIndex = 1;
            pgrPPlace.RowCnt = GS.GeneralListCnt;
            pgrPPlace.ActPage = PPlaceLoadParams.PageIndex;
            pgrPPlace.Filter = PPlaceLoadParams.SearchStr;
            pgrPPlace.OnPagerChanged += new Pager.OnPagerChangedHandler(PgrPPlace_OnPagerChanged);
            pgrPPlace.FilterAutoLogoutTime = GS.AutoLogoutTime;
           
            // Subscribed before the first load so that the first refresh already marks the pick.
            PPlaceList.OnRefreshFinshed += new AdvObservableCollection<GARROLIA_ParkPlace>.OnRefreshFinshedHandler(PPlaceList_OnRefreshFinshed);
            LoadPPlaceList();
        }

        private void PgrPPlace_OnPagerChanged(Pager sender, PagerArgs args)
        {
            LoadPPlaceList();
        }

        private void PPlaceList_OnRefreshFinshed(AdvObservableCollection<GARROLIA_ParkPlace> sender)
        {
            SelectCurrentParkPlace();
        }

        
        private void InitPPlaceTransfer()
        {
            // Stops a repeated Page_Loaded from attaching the handlers a second time.
            if (bwPPlaceTransfer != null) return;

            bwPPlaceTransfer = new BackgroundWorker();

            bwPPlaceTransfer.WorkerSupportsCancellation = true;

            bwPPlaceTransfer.DoWork += ((object a, DoWorkEventArgs b) =>
            {
                Thread.Sleep(10);

                // Requests that arrive during a fetch are merged. For example, if the user pages
                // 1, 2 and then 3 while page 1 loads, the loop runs once more with page 3, and
                // only that result is kept.
                while (PPlaceLoadParams.NeedRefresh)
                {
                    PPlaceLoadParams.NeedRefresh = false;

                    TmpPPlaceList = GARROLIA_ParkPlace.GetList(PPlaceLoadParams.RowCnt, PPlaceLoadParams.PageIndex, null, null, PPlaceLoadParams.SearchStr, (int?)null, "A");
                }
            });

            bwPPlaceTransfer.RunWorkerCompleted += ((object a, RunWorkerCompletedEventArgs b) =>
            {
                // A request made after the loop ended but before completion restarts the worker,
                // and the older result is not shown.
                if (PPlaceLoadParams.NeedRefresh)
                {
                    bwPPlaceTransfer.RunWorkerAsync();
                    return;
                }
                // On failure the list stays as it was, and only the busy indicator and the message
                // change.
                if (b.Error != null)
                {
                    dplPPlaceRefresh.Visibility = Visibility.Hidden;
                    frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }

                pgrPPlace.TotalRowCnt = TmpPPlaceList.TotalRowCnt;

                // Runs over the entries shown before this page is applied and clears the vehicle
                // data on those that carry the same vehicle ids as the pick.
                if (TmpPPlace != null)
                {
                    foreach (GARROLIA_ParkPlace PPlace in PPlaceList)
                    {
                        if (PPlace.VEHICLE_GID == TmpPPlace.VEHICLE_GID
                              && PPlace.VEHICLE_VID == TmpPPlace.VEHICLE_VID)
                        {

                            PPlace.VEHICLE_GID = 0;
                            PPlace.VEHICLE_VID = 0;
                            PPlace.VEHICLE_NAME = "";
                        }
                    }
                }

                PPlaceList.RefreshList(TmpPPlaceList.ParkPlaces);

                dplPPlaceRefresh.Visibility = Visibility.Hidden;
            });
        }

        private void LoadPPlaceList()
        {
            try
            {
                dplPPlaceRefresh.Visibility = Visibility.Visible;

                // The page and filter are copied before NeedRefresh is set, so any fetch that sees
                // the flag uses the latest values.
                PPlaceLoadParams.PageIndex = pgrPPlace.ActPage;
                PPlaceLoadParams.SearchStr = pgrPPlace.Filter;

                PPlaceLoadParams.NeedRefresh = true;

                // When the worker is busy, the raised flag makes its loop or completion handler
                // fetch again.
                if ((bwPPlaceTransfer.IsBusy != true))
                {
                    // Start the asynchronous operation.
                    bwPPlaceTransfer.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }      
    
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches the list event so that later list refreshes no longer call into this page.
            PPlaceList.OnRefreshFinshed -= PPlaceList_OnRefreshFinshed;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // With no pick, an empty park place from GetOrEmpty(0, 0) is stored instead of null.
            if (TmpPPlace == null)
              App.SelectedParkPlace = GARROLIA_ParkPlace.GetOrEmpty(0, 0);
            else
              App.SelectedParkPlace = TmpPPlace;

            frmMain.ChangeFrameSrc(GARROLIAFrame.BackToPrevious);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.BackToPrevious);
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                InputData newValue = new InputData(App.GlbStr.NewParkPlace, "", "", "1", "", InputDataType.tString, "", true);
                frmMain.GetData(ref newValue);

                // An empty value from the input dialog creates nothing.
                if (newValue.Value != "")
                {
                    GARROLIA_ParkPlace p = GARROLIA_ParkPlace.CreateNew();
                    p.NAME = newValue.Value.Trim();

                    if (p.IsValid(GS.AktLanguage))
                    {
                        p.Save(App.LoggedUser);

                        // The new place becomes the pick before the reload, so the refresh handler
                        // can mark it once it appears in the list.
                        TmpPPlace = p;

                        LoadPPlaceList();

                        // Runs against the entries shown now, because the reload is still
                        // asynchronous.
                        SelectCurrentParkPlace();
                    }
                    else frmMain.GetConfirmation(CU.StrListToStr(p.ValidErrors), DialogType.tOk, MessageType.tError);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void SelectCurrentParkPlace()
        {
            if (TmpPPlace == null) return;

            foreach (GARROLIA_ParkPlace p in PPlaceList)
            {
                // Entries are matched on GID and PID. The vehicle fields are cleared so that the
                // picked place no longer shows its former vehicle.
                if (p.GID == TmpPPlace.GID && p.PID == TmpPPlace.PID)
                {
                    p.VEHICLE_GID = 0;
                    p.VEHICLE_VID = 0;
                    p.VEHICLE_NAME = "";
                    p.Selected = true;
                }
            }
        }

        private void PPLace_UnChecked(object sender, RoutedEventArgs e)
        {
            // Clearing the checkbox clears the pick.
            TmpPPlace = null;
        }

        private void PPLace_Checked(object sender, RoutedEventArgs e)
        {
            if (sender == null) return;
            GARROLIA_ParkPlace ch = (GARROLIA_ParkPlace)((CheckBox)sender).DataContext;

            // An occupied place is taken only after the user confirms the warning.
            if (!ch.Free)
            {
                string msg = App.GlbStr.PPlaceIsOccupied + LBR
                                + App.GlbStr.Vehicle + ": " + ch.VEHICLE_NAME + LBR
                                + App.GlbStr.Areyousure;

                if (frmMain.GetConfirmation(msg, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tNo)
                {
                    // If the checkbox is bound to Selected, setting it false runs PPLace_UnChecked
                    // and nulls TmpPPlace, so the earlier pick is saved and restored around that
                    // step.
                    GARROLIA_ParkPlace prevPPlace = TmpPPlace;
                    ch.Selected = false;
                    TmpPPlace = prevPPlace;
                    return;
                }
            }

            // Keeps a single selection by clearing every other entry, matched on GID and PID.
            foreach (GARROLIA_ParkPlace p in PPlaceList)
            {
                if (p.GID != ch.GID || p.PID != ch.PID)
                {
                    p.Selected = false;
                }
            }

            ch.Selected = true;
            TmpPPlace = ch;
        }
    }
}
