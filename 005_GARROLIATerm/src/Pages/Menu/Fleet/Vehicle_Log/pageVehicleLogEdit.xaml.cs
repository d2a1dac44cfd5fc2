/*
 * Shows one vehicle log entry held in App.EditVehicleLog and lets the operator change fuel,
 * odometer, park place, description and the damage and cleaning flags. Each change is written
 * straight into that shared object. Text fields are edited through frmMain.GetData input dialogs
 * rather than by typing. Picking a park place goes to another page through App.SelectedParkPlace,
 * and that pick is copied into the log when this page loads again. Save persists the entry for
 * App.LoggedUser, and both Save and Back clear SelectedParkPlace.
 */
using EVLELOR;
using GARROLIA_Term.Common;
using GARROLIA_Term.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term.Pages.Menu.Fleet.Vehicle_Log {
    /// <summary>
    /// Interaction logic for pageVehicleLogEdit.xaml
    /// </summary>
    public partial class pageVehicleLogEdit : Page {

        public pageVehicleLogEdit() {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e) {
            // Every handler here dereferences App.EditVehicleLog, so without it the page navigates
            // back.
            if (App.EditVehicleLog == null) {
                frmMain.ChangeFrameSrc(GARROLIAFrame.BackToPrevious);
                return;
            }

            // Set when returning from the park place page. It is applied before ShowParams so the
            // new name appears at once.
            if (App.SelectedParkPlace != null) {
                App.EditVehicleLog.PPLACE_GID = App.SelectedParkPlace.GID;
                App.EditVehicleLog.PPLACE_PID = App.SelectedParkPlace.PID;
                App.EditVehicleLog.PPLACE_NAME = App.SelectedParkPlace.NAME;
            }

            ShowParams();
        }

        private void ShowParams() {
            lblGID.Text = App.EditVehicleLog.GID.ToString();
            lblLOG_NUM.Text = App.EditVehicleLog.LOG_NUM.ToString();
            lblLOG_TYP.Text = App.EditVehicleLog.LOG_TYPE_NAME;
            lblVehicle.Text = App.EditVehicleLog.VEHICLE_NAME;
            lblOwner.Text = App.EditVehicleLog.OWNER_NAME;

            lblDate.Text = CU.GetLongDateTimeStr(App.EditVehicleLog.DATE_LOCAL);
            tbFuel.Text = App.EditVehicleLog.FUEL.ToString();
            // Setting the slider can raise sldFuel_ValueChanged, which writes the same value back
            // into FUEL and tbFuel.
            sldFuel.Value = App.EditVehicleLog.FUEL;
            tbODO.Text = App.EditVehicleLog.ODO.ToString();
            tbParkPlace.Text = App.EditVehicleLog.PPLACE_NAME;
            tbDescription.Text = App.EditVehicleLog.DESCRIPTION;
            
            // DAMAGE and CLEAN_REQ are stored as integers: 0 shows as unchecked and any other
            // value as checked.
            cbxDamage.IsChecked = Convert.ToBoolean(App.EditVehicleLog.DAMAGE);
            cbxCleanReq.IsChecked = Convert.ToBoolean(App.EditVehicleLog.CLEAN_REQ);
        }

        private void Page_Unloaded(Object sender, RoutedEventArgs e) {
            
        }

        private void sldFuel_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // Convert.ToInt32 rounds halves to even, so 42.5 becomes 42 and 43.5 becomes 44.
            int fuel_lvl = Convert.ToInt32(sldFuel.Value);
            tbFuel.Text = fuel_lvl.ToString();
            App.EditVehicleLog.FUEL = fuel_lvl;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e) {
            // Edits already written into App.EditVehicleLog stay there. Clearing the park place
            // pick stops a later page load from applying it.
            App.SelectedParkPlace = null;
            frmMain.ChangeFrameSrc(GARROLIAFrame.BackToPrevious);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e) {
            App.SelectedParkPlace = null;
            // Saves before leaving so the previous page sees the stored entry.
            App.EditVehicleLog.Save(App.LoggedUser);
            frmMain.ChangeFrameSrc(GARROLIAFrame.BackToPrevious);
        }
        
        private void tbDescription_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            InputData id = new InputData(App.GlbStr.Description,
                                         tbDescription.Text,
                                         tbDescription.Text,
                                         "",
                                         "",
                                         InputDataType.tString,
                                         "",
                                         true);
            frmMain.GetData(ref id);
            tbDescription.Text = id.Value;
            // The value from the dialog is stored as returned, empty text included.
            App.EditVehicleLog.DESCRIPTION = id.Value;
        }

        private void tbODO_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            InputData id = new InputData(App.GlbStr.ODO,
                                         tbODO.Text,
                                         tbODO.Text,
                                         "",
                                         "",
                                         InputDataType.tInteger,
                                         "",
                                         true);
            frmMain.GetData(ref id);

            int odo = CU.GetCheckIntFromStr(id.Value, 0, 0, 10000000);
            // An odometer reading below the stored one is rejected and nothing changes. For
            // example, with 15000 stored, an entry of 14990 gives the WrongODO error.
            if (odo < App.EditVehicleLog.ODO) {
                frmMain.GetConfirmation(App.GlbStr.WrongODO, DialogType.tOk, MessageType.tError);
                return;
            }
            App.EditVehicleLog.ODO = odo;
            tbODO.Text = odo.ToString();
        }

        private void tbParkPlace_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Hands the current park place to the selection page before navigating. On return,
            // Page_Loaded copies whatever is in App.SelectedParkPlace into the log.
            App.SelectedParkPlace = GARROLIA_ParkPlace.GetOrEmpty(App.EditVehicleLog.PPLACE_GID, App.EditVehicleLog.PPLACE_PID);
            frmMain.ChangeFrameSrc(GARROLIAFrame.SetVehicleParkPlace);
        }

        private void cbxDamage_Click(object sender, RoutedEventArgs e) {
            // Writes 1 for checked and 0 for unchecked, the same encoding that ShowParams reads
            // back.
            App.EditVehicleLog.DAMAGE = Convert.ToInt32((bool)cbxDamage.IsChecked);
        }

        private void cbxCleanReq_Click(object sender, RoutedEventArgs e) {
            App.EditVehicleLog.CLEAN_REQ = Convert.ToInt32((bool)cbxCleanReq.IsChecked);
        }

        private void tbFuel_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            InputData id = new InputData(App.GlbStr.Fuel,
                                         tbFuel.Text,
                                         tbFuel.Text,
                                         "",
                                         "3",
                                         InputDataType.tInteger,
                                         "",
                                         true);
            frmMain.GetData(ref id);
            // The checked value goes to the model, the text box and the slider alike, so the three
            // stay in step.
            int fuel = CU.GetCheckIntFromStr(id.Value, (int)sldFuel.Value, 0, 100);
            App.EditVehicleLog.FUEL = fuel;
            tbFuel.Text = fuel.ToString();
            sldFuel.Value = fuel;
        }
    }
}
