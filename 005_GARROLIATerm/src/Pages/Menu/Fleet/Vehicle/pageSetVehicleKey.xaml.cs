/*
 * Lets the operator pick one key for the vehicle in App.EditVehicle from a paged, filterable list
 * of resources that is fetched in the background, and stores that choice on the vehicle when the
 * operator saves. Page_Loaded reads the key already assigned into TmpKey, wires up the pager and
 * calls LoadKeys. LoadKeys copies the pager state into ShowParams and starts the worker, and the
 * worker's completion handler marks the keys and refills KeyList on the UI thread. The checkbox
 * handlers keep TmpKey in step with the checked key, and btnSave_Click passes TmpKey to
 * SetAssignedKey. ShowParams.NeedRefresh is shared by the UI thread and the worker, so a request
 * made during a fetch is not lost.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.ComponentModel;
using System.Threading;

using GARROLIA_Term.Common;
using GARROLIA_Term.Controls;
using EVLELOR;
using EVLELOR.Common;

namespace GARROLIA_Term.Pages.Menu.Fleet.Vehicle {
    public partial class pageSetVehicleKey : Page {
        /// <summary>
        /// Bound to lbKeyList and refilled as a whole from TmpKeyList after each fetch that
        /// succeeds.
        /// </summary>
        private AdvObservableCollection<GARROLIA_Resource> KeyList;
        /// <summary>
        /// Written on the worker thread and read only in RunWorkerCompleted, after the fetch has
        /// finished.
        /// </summary>
        private GARROLIA_ResourceList TmpKeyList;
        private GetListParams ShowParams = new GetListParams();
        private BackgroundWorker bwKeyTransfer;
        private string LBR = Environment.NewLine;
        /// <summary>
        /// The key chosen so far, or null for no key; this is what Save hands to SetAssignedKey.
        /// </summary>
        private GARROLIA_Resource TmpKey = null;

        public pageSetVehicleKey() {
            InitializeComponent();
            // The worker has to exist before Page_Loaded calls LoadKeys, which reads
            // bwKeyTransfer.IsBusy.
            InitKeyTransfer();
            KeyList = new AdvObservableCollection<GARROLIA_Resource>();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e) {
            // Later code dereferences App.EditVehicle, so with no vehicle the page just navigates
            // back.
            if (App.EditVehicle == null) {
                frmMain.ChangeFrameSrc(GARROLIAFrame.BackToPrevious);
                return;
            }

            TmpKey = App.EditVehicle.GetAssignedKey();

            pgrKeySelector.RowCnt = GS.ResourceListCnt;
            pgrKeySelector.ActPage = 1;

            pgrKeySelector.OnPagerChanged += pgrKeySelector_OnPagerChanged;
            pgrKeySelector.FilterAutoLogoutTime = GS.OperLogoutTime;
            lbKeyList.DataContext = KeyList;
            LoadKeys();
        }

        private void InitKeyTransfer() {
            if (bwKeyTransfer == null) {
                bwKeyTransfer = new BackgroundWorker();
                bwKeyTransfer.WorkerSupportsCancellation = true;

                bwKeyTransfer.DoWork += (a, b) => {
                    System.Threading.Thread.Sleep(10);
                    // Repeats the fetch for as long as LoadKeys has raised the flag again, so the
                    // last parameters win. If a second filter change arrives during a fetch, the
                    // loop makes one more pass with the new values.
                    while (ShowParams.NeedRefresh == true) {
                        // The flag is cleared before GetList, so a request that comes in during
                        // the call sets it again and causes another pass.
                        ShowParams.NeedRefresh = false;

                        TmpKeyList = GARROLIA_Resource.GetList(null,
                                                           null,
                                                           ShowParams.RowCnt,
                                                           ShowParams.PageIndex,
                                                           ShowParams.SearchStr.Trim(),
                                                           "2",
                                                           null,
                                                           null,
                                                           0,
                                                           null,
                                                           null,
                                                           null,
                                                           null,
                                                           "A");
                    }
                };

                bwKeyTransfer.RunWorkerCompleted += (a, b) => {
                    // A request may arrive after the loop has exited but before this handler runs.
                    // LoadKeys saw IsBusy and did not start the worker, so it is restarted here
                    // instead of showing stale rows.
                    if (ShowParams.NeedRefresh == true) {
                        bwKeyTransfer.RunWorkerAsync();
                        return;
                    }
                    // On failure the previous KeyList contents stay on screen.
                    if (b.Error != null) {
                        dplKeyRefresh.Visibility = Visibility.Hidden;
                        frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                        return;
                    }
                    if (TmpKeyList.TotalRowCnt > 0) {
                        pgrKeySelector.TotalRowCnt = TmpKeyList.TotalRowCnt;
                        foreach (GARROLIA_Resource k in TmpKeyList.Resources) {
                            // Keys already bound to this same vehicle, matched on both GID and
                            // VID, are shown as free. Otherwise Key_Checked would refuse to
                            // reselect the vehicle's own key.
                            if ((k.VEHICLE_GID == App.EditVehicle.GID) &&
                                (k.VEHICLE_VID == App.EditVehicle.VID)) {
                                k.VEHICLE_GID = 0;
                                k.VEHICLE_VID = 0;
                                k.VEHICLE_NAME = "";
                                k.AssignedToVehicle = false;
                            }
                        }

                        // Marks the held key again on whatever page is shown, matched on GID and
                        // RID, so the choice survives paging and filtering.
                        if (TmpKey != null) {
                            GARROLIA_Resource i = TmpKeyList.Resources.Find(delegate (GARROLIA_Resource k) {
                                return (k.GID == TmpKey.GID && k.RID == TmpKey.RID);
                            });
                            if (i != null) { i.Selected = true; }
                        }
                    }
                    else {
                        pgrKeySelector.TotalRowCnt = 0;
                    }

                    KeyList.RefreshList(TmpKeyList.Resources);
                    dplKeyRefresh.Visibility = Visibility.Hidden; 
                };
            }
        }

        void pgrKeySelector_OnPagerChanged(Controls.Pager sender, PagerArgs args) {
            LoadKeys();
        }

        private void LoadKeys() {
            try {
                // Shows the busy indicator, which the completion handler hides on success and on
                // error.
                dplKeyRefresh.Visibility = Visibility.Visible;
                ShowParams.RowCnt = pgrKeySelector.RowCnt;
                ShowParams.PageIndex = pgrKeySelector.ActPage;
                ShowParams.SearchStr = pgrKeySelector.Filter;
                ShowParams.NeedRefresh = true;
                // If a fetch is already running, the raised NeedRefresh flag picks up the new
                // parameters, either in the DoWork loop or through the restart in the completion
                // handler.
                if (!bwKeyTransfer.IsBusy) {
                    bwKeyTransfer.RunWorkerAsync();
                }

            }
            catch (System.Exception exc) {
                frmMain.GetConfirmation(exc.Message, DialogType.tOk, MessageType.tError);
            }
        }
        
        private void Page_Unloaded(Object sender, RoutedEventArgs e) {
            
        }

        private void Key_Checked(object sender, RoutedEventArgs e) {
            if (sender == null) return;
           
            GARROLIA_Resource i = (GARROLIA_Resource)((CheckBox)sender).DataContext;
            // A key assigned to another vehicle cannot be chosen. The warning names that vehicle
            // with its GID and VID, and the checkbox is undone.
            if (i.AssignedToVehicle == true) {
                string s = App.GlbStr.ThisKeyAssAnoVeh + LBR + LBR;
                s += App.GlbStr.Vehicle + ": " + i.VEHICLE_NAME + LBR;
                s += "GID: " + i.VEHICLE_GID.ToString() + 
                     " - VID: " + i.VEHICLE_VID.ToString();
                frmMain.GetConfirmation(s, DialogType.tOk, MessageType.tWarning);
                i.Selected = false;
                return;
            }
            else {
                // Keeps a single selection by clearing every other key, comparing the GID and RID
                // pair. This runs before TmpKey is set, so an unchecked event that it raises for
                // the old key cannot null the new choice.
                foreach (GARROLIA_Resource k in KeyList) {
                    if (k.GID != i.GID || k.RID != i.RID) {
                        k.Selected = false;
                    }
                }
                i.Selected = true;
                TmpKey = i;
            }
        }

        private void Key_UnChecked(object sender, RoutedEventArgs e) {
            GARROLIA_Resource i = (GARROLIA_Resource)((CheckBox)sender).DataContext;
            // Clears TmpKey only when the unchecked key is the one held, and matches it by GID and
            // RID, not by reference.
            if (TmpKey != null && TmpKey.GID == i.GID && TmpKey.RID == i.RID) {
                TmpKey = null;
            }
        }
        
        private void btnBack_Click(object sender, RoutedEventArgs e) {
            // Going back leaves App.EditVehicle's key unchanged and discards TmpKey.
            frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleEdit);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e) {
            // TmpKey may be null here, and it is passed on as it is.
            App.EditVehicle.SetAssignedKey(TmpKey);
            frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleEdit);
        }
    }
}
