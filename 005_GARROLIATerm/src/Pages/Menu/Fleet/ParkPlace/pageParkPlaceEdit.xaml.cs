/*
 * Edits the park place held in App.EditParkPlace and shows the vehicle parked on it, if any. On
 * load the page goes back to the park place list when no place is set; otherwise ShowParams fills
 * the labels and looks up TmpVehicle. The clear-vehicle and vehicle-info handlers act only through
 * TmpVehicle. Renaming changes the shared object in memory, and only the Save button stores it.
 * Clearing the vehicle saves the vehicle at once and then redraws the page.
 */
using EVLELOR;
using GARROLIA_Term.Common;
using System;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Fleet.ParkPlace
{
    /// <summary>
    /// Interaction logic for pageParkPlaceEdit.xaml
    /// </summary>
    public partial class pageParkPlaceEdit : Page
    {
        /// <summary>
        /// Vehicle currently parked on the place, set by ShowParams; it stays null when the place
        /// is free, when either vehicle id is not positive, or when the lookup finds nothing, and
        /// then the clear and info handlers do nothing.
        /// </summary>
        GARROLIA_Vehicle TmpVehicle;

        public pageParkPlaceEdit()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Without a selected place ShowParams would dereference null, so the page returns to
            // the list before drawing anything.
            if (App.EditParkPlace == null)
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.ParkPlaceList);
                return;
            }

            ShowParams();
        }

        private void Page_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void ShowParams()
        {
            // Reset on every redraw so that a vehicle cleared a moment ago is not kept from the
            // previous state.
            TmpVehicle = null;
            lblGID.Text = App.EditParkPlace.GID.ToString();
            lblPID.Text = App.EditParkPlace.PID.ToString();
            tbName.Text = App.EditParkPlace.NAME;

            if (App.EditParkPlace.Free)
            {
                lblFree.Text = App.GlbStr.Yes;
                pnlVehicle.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                lblFree.Text = App.GlbStr.No;
                pnlVehicle.Visibility = System.Windows.Visibility.Visible;

                // Both ids must be positive, e.g. GID 3 with VID 0 skips the lookup, leaving the
                // panel visible with lblVehicleName unchanged.
                if ((App.EditParkPlace.VEHICLE_GID > 0) && (App.EditParkPlace.VEHICLE_VID > 0))
                {
                    TmpVehicle = GARROLIA_Vehicle.Get(App.EditParkPlace.VEHICLE_GID, App.EditParkPlace.VEHICLE_VID);
                    if (TmpVehicle != null)
                    {
                        lblVehicleName.Text = GS.InfoChar + " " + TmpVehicle.NAME;
                    }
                }
            }
        }

        private void tbName_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                InputData NewName = new InputData(App.GlbStr.Enternewname, App.EditParkPlace.NAME, App.EditParkPlace.NAME, "1", "", InputDataType.tString);
                frmMain.GetData(ref NewName);
                // An empty answer keeps the old name, so the name cannot be set to empty here.
                if (NewName.Value != "")
                {
                    // Only the in-memory object changes; nothing is stored until btnSave_Click.
                    App.EditParkPlace.NAME = NewName.Value;
                    ShowParams();
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnBack_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.ParkPlaceList);
        }

        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (Save())
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.ParkPlaceList);
            }
        }

        private bool Save()
        {
            bool bRes = true; //Kizárólag, ha nem várjuk meg a mentési folyamat .Completed-gyét...
            // The result is true whatever this call does, so btnSave_Click goes back to the list
            // whenever Save returns normally.
            App.EditParkPlace.Save(App.LoggedUser);
            return bRes;
        }

        private void btnClearVehicle_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (TmpVehicle != null)
                {
                    if (frmMain.GetConfirmation(App.GlbStr.ClearVehFrPPlace, DialogType.tYesNo, MessageType.tInfo) == MyDialogResult.tYes)
                    {
                        // Zeroing both ids and the name detaches the vehicle from the place, and
                        // it is saved right away, independent of the page's Save button.
                        TmpVehicle.PPLACE_GID = 0;
                        TmpVehicle.PPLACE_PID = 0;
                        TmpVehicle.PPLACE_NAME = "";
                        TmpVehicle.Save(App.LoggedUser);
                        // Reloads the place's state so Free reflects the detached vehicle before
                        // ShowParams redraws it.
                        App.EditParkPlace.RefreshStatus();
                        ShowParams();
                    }
                }
            }
            catch (Exception e1)
            {
                frmMain.GetConfirmation(e1.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void lblVehicleName_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (TmpVehicle != null)
            {
                frmMain.GetConfirmation(TmpVehicle.GetStatusInfo(GS.AktLanguage), DialogType.tOk, MessageType.tInfo);
            }
        }
    }
}
