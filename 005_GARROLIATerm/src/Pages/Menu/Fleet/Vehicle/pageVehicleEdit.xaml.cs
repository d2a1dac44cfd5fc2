/*
 * Edits one vehicle held in shared app state (App.EditVehicle) on a page where every field is
 * changed by clicking it. Page_Loaded goes back to the vehicle list when no vehicle is set,
 * applies any park place chosen on another page, builds the type and fuel-type lists, and fills
 * the controls through ShowValues. Each click handler opens an input, selection or date dialog
 * through frmMain, writes the result into App.EditVehicle at once and refreshes its box. Nothing
 * is stored until btnSave_Click passes validation. The park-place and key boxes open other pages,
 * so App.EditVehicle and App.SelectedParkPlace must outlive that round trip.
 */
using EVLELOR;
using EVLELOR.GARROLIA_Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term.Pages.Menu.Fleet.Vehicle
{
    public partial class pageVehicleEdit : Page
    {
        string LBR = Environment.NewLine;
        /// <summary>
        /// Built anew on each load from the vehicle's current type and fuel type. ShowValues reads
        /// the selected item from them, and the selection dialogs list them.
        /// </summary>
        List<ISelectable> VTypes;
        List<ISelectable> FuelTypes;

        public pageVehicleEdit()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a vehicle to edit, every later use of App.EditVehicle would dereference
            // null, so the page leaves before touching it.
            if (App.EditVehicle == null)
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleList);
                return;
            }

            // Set by tbParkPlace's handler before it opens the park-place page. On the return trip
            // the place is copied into the vehicle here, so the choice shows up in ShowValues.
            if (App.SelectedParkPlace != null)
            {
                App.EditVehicle.SetParkPlace(App.SelectedParkPlace.GID, App.SelectedParkPlace.PID, App.SelectedParkPlace.NAME);
            }

            // GetList receives the vehicle's current value, and ShowValues later asks for that
            // list's selected item to get a display name.
            VTypes = GARROLIA_VehicleType.GetList(GS.AktLanguage, App.EditVehicle.TYPE).Cast<ISelectable>().ToList();
            FuelTypes = GARROLIA_FuelType.GetList(GS.AktLanguage, App.EditVehicle.FUEL_TYPE).Cast<ISelectable>().ToList();
            ShowValues();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void ShowValues()
        {
            // The label text starts with GS.InfoChar and is also clickable; its handler shows the
            // key status.
            lblAssignedKey.Text = GS.InfoChar + " " + App.GlbStr.AssignedKey;

            lblGID.Text = App.EditVehicle.GID.ToString();
            lblVID.Text = App.EditVehicle.VID.ToString();
            tbName.Text = App.EditVehicle.NAME;
            tbBrand.Text = App.EditVehicle.BRAND;
            tbModel.Text = App.EditVehicle.MODEL;
            tbDescription.Text = App.EditVehicle.DESCRIPTION;
            tbFuel.Text = App.EditVehicle.FUEL.ToString();
            // The raw enum values written here stay visible only when no selected list item is
            // found further down; otherwise the item's name replaces them.
            tbFuelType.Text = App.EditVehicle.FUEL_TYPE.ToString();
            tbType.Text = App.EditVehicle.TYPE.ToString();
            tbParkPlace.Text = App.EditVehicle.PPLACE_NAME;
            // The date boxes are filled only when a date exists, so a vehicle without one leaves
            // the box as it was.
            if (App.EditVehicle.LAST_SERV_DATE.HasValue)
            {
                tbLastServDate.Text = CU.GetDateStr(App.EditVehicle.LAST_SERV_DATE.Value);
            }
            tbLastServDist.Text = App.EditVehicle.LAST_SERV_DIST.ToString();
            tbPlateNumber.Text = App.EditVehicle.PLATE_NUMBER;
            tbODO.Text = App.EditVehicle.ODO.ToString();
            if (App.EditVehicle.MOT_EXP_DATE.HasValue)
            {
                tbMOTExpDate.Text = CU.GetDateStr(App.EditVehicle.MOT_EXP_DATE);
            }
            tbServIntDays.Text = App.EditVehicle.SERV_INT_DAYS.ToString();
            tbServIntDist.Text = App.EditVehicle.SERV_INT_DIST.ToString();

            cbxCleanReq.IsChecked = App.EditVehicle.CLEAN_REQ;
            cbxDamage.IsChecked = App.EditVehicle.DAMAGE;

            var VehType = CU.GetSelectedItem(VTypes);
            if (VehType != null) tbType.Text = VehType.Name;

            var FuelType = CU.GetSelectedItem(FuelTypes);
            if (FuelType != null) tbFuelType.Text = FuelType.Name;
        
            // The key name is shown only when the vehicle reports an assigned key and the lookup
            // returns one.
            if (App.EditVehicle.HasAssignedKey)
            {
                var key = App.EditVehicle.GetAssignedKey();
                if (key != null)
                {
                    tbKeyName.Text = key.NAME;
                }
            }
        }

        private void tbName_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The current box text is passed in to prefill the dialog. GetData changes inpData
            // through ref, and the returned Value goes to both the box and the vehicle.
            InputData inpData = new InputData(App.GlbStr.Name, tbName.Text, tbName.Text, "", "32", InputDataType.tString, "", true);
            frmMain.GetData(ref inpData);
            tbName.Text = inpData.Value;
            App.EditVehicle.NAME = inpData.Value;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Edits already written to App.EditVehicle stay on that object. This handler only
            // drops the pending park place and goes back to the list.
            App.SelectedParkPlace = null;
            frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleList);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs before Save. On failure the joined ValidErrors are shown and the
            // page stays open with every edit kept.
            if (App.EditVehicle.IsValid(GS.AktLanguage))
            {
                // SelectedParkPlace is cleared only after saving, so a later edit does not pick up
                // a stale choice in Page_Loaded.
                App.EditVehicle.Save(App.LoggedUser);
                App.SelectedParkPlace = null;
                frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleList);
            }
            else
            {
                frmMain.GetConfirmation(CU.StrListToStr(App.EditVehicle.ValidErrors), DialogType.tOk, MessageType.tError);
            }
        }

        private void tbType_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ISelectable result = frmMain.SelectItem2<ISelectable>(App.GlbStr.Typ, VTypes, ItemSelectionMode.One);
            // A null result means nothing was picked, so the type and its box stay as they were.
            if (result != null)
            {
                GARROLIA_VehicleType typ = result as GARROLIA_VehicleType;
                // The selected item's numeric ID is cast straight to the vehicle-type enum.
                App.EditVehicle.TYPE = (GARROLIA_Vehicle_Type)typ.ID;
                tbType.Text = typ.Name;
            }
        }

        private void tbPlateNumber_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData inpData = new InputData(App.GlbStr.PlateNumber, tbPlateNumber.Text, tbPlateNumber.Text, "", "30", InputDataType.tString, "", true);
            frmMain.GetData(ref inpData);
            tbPlateNumber.Text = inpData.Value;
            App.EditVehicle.PLATE_NUMBER = inpData.Value;
        }

        private void tbBrand_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData inpData = new InputData(App.GlbStr.Brand, tbBrand.Text, tbBrand.Text, "", "30", InputDataType.tString, "", true);
            frmMain.GetData(ref inpData);
            tbBrand.Text = inpData.Value;
            App.EditVehicle.BRAND = inpData.Value;
        }

        private void tbModel_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData inpData = new InputData(App.GlbStr.Model, tbModel.Text, tbModel.Text, "", "30", InputDataType.tString, "", true);
            frmMain.GetData(ref inpData);
            tbModel.Text = inpData.Value;
            App.EditVehicle.MODEL = inpData.Value;
        }

        private void tbDescription_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData inpData = new InputData(App.GlbStr.Description, tbDescription.Text, tbDescription.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref inpData);
            tbDescription.Text = inpData.Value;
            App.EditVehicle.DESCRIPTION = inpData.Value;
        }

        private void tbODO_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData inpData = new InputData(App.GlbStr.ODO, tbODO.Text, tbODO.Text, "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref inpData);
            // The stored value comes from the CU call rather than from the raw input. The box is
            // then refreshed from the vehicle, so it shows exactly what was stored.
            App.EditVehicle.ODO = CU.GetCheckIntFromStr(inpData.Value, 0, 0, 10000000);
            tbODO.Text = App.EditVehicle.ODO.ToString();
        }

        private void tbFuelType_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ISelectable result = frmMain.SelectItem2<ISelectable>(App.GlbStr.FuelType, FuelTypes, ItemSelectionMode.One);
            if (result != null)
            {
                // VTypes and FuelTypes come only from their GetList calls, so the item picked here
                // is a fuel type and the as-cast yields it.
                GARROLIA_FuelType fTyp = result as GARROLIA_FuelType;
                App.EditVehicle.FUEL_TYPE = (GARROLIA_Fuel_Type)fTyp.ID;
                tbFuelType.Text = fTyp.Name;
            }
        }

        private void tbFuel_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The prompt gets a percent sign appended to the fuel label.
            InputData inpData = new InputData(App.GlbStr.Fuel + " %", tbFuel.Text, tbFuel.Text, "0", "100", InputDataType.tInteger, "", true);
            frmMain.GetData(ref inpData);
            App.EditVehicle.FUEL = CU.GetCheckIntFromStr(inpData.Value, 0, 0, 100);
            tbFuel.Text = App.EditVehicle.FUEL.ToString();
        }

        private void tbParkPlace_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The vehicle's current place is handed over as the starting selection. When the frame
            // returns, Page_Loaded applies whatever App.SelectedParkPlace then holds.
            App.SelectedParkPlace = GARROLIA_ParkPlace.GetOrEmpty(App.EditVehicle.PPLACE_GID, App.EditVehicle.PPLACE_PID);
            frmMain.ChangeFrameSrc(GARROLIAFrame.SetVehicleParkPlace);
        }

        private void tbServIntDays_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData inpData = new InputData(App.GlbStr.ServIntDays, tbServIntDays.Text, tbServIntDays.Text, "0", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref inpData);
            // As with ODO, the box is refreshed from the vehicle, not from the dialog text.
            App.EditVehicle.SERV_INT_DAYS = CU.GetCheckIntFromStr(inpData.Value, 0, 0, 36500);
            tbServIntDays.Text = App.EditVehicle.SERV_INT_DAYS.ToString();
        }

        private void tbServIntDist_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData inpData = new InputData(App.GlbStr.ServIntDist, tbServIntDist.Text, tbServIntDist.Text, "0", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref inpData);
            App.EditVehicle.SERV_INT_DIST = CU.GetCheckIntFromStr(inpData.Value, 0, 0, 10000000);
            tbServIntDist.Text = App.EditVehicle.SERV_INT_DIST.ToString();
        }

        private void tbMOTExpDate_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // GetDateNull starts from the current date, which may be null. A null result clears
            // the date and empties the box, so the date can be removed.
            var dat = frmMain.GetDateNull(App.EditVehicle.MOT_EXP_DATE, App.GlbStr.MOTExpDate);
            if (dat == null)
            {
                App.EditVehicle.MOT_EXP_DATE = null;
                tbMOTExpDate.Text = "";
            }
            else
            {
                App.EditVehicle.MOT_EXP_DATE = dat.Value;
                tbMOTExpDate.Text = CU.GetDateStr(dat.Value);
            }
        }

        private void tbLastServDate_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var dat = frmMain.GetDateNull(App.EditVehicle.LAST_SERV_DATE, App.GlbStr.LastServDate);
            if (dat == null)
            {
                App.EditVehicle.LAST_SERV_DATE = null;
                tbLastServDate.Text = "";
            }
            else
            {
                // Here the nullable is assigned directly, while the MOT handler assigns dat.Value.
                // Both store the same date.
                App.EditVehicle.LAST_SERV_DATE = dat;
                tbLastServDate.Text = CU.GetDateStr(dat.Value);
            }
        }

        private void tbLastServDist_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData inpData = new InputData(App.GlbStr.LastServDist, tbLastServDist.Text, tbLastServDist.Text, "0", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref inpData);
            // Int32.MaxValue is the upper bound here, where the other distance fields pass
            // 10000000.
            App.EditVehicle.LAST_SERV_DIST = CU.GetCheckIntFromStr(inpData.Value, 0, 0, Int32.MaxValue);
            tbLastServDist.Text = App.EditVehicle.LAST_SERV_DIST.ToString();
        }

        private void lblAssignedKey_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the label does nothing unless a key is assigned and can be fetched. If so,
            // its status text is shown in an info dialog.
            if (App.EditVehicle.HasAssignedKey)
            {
                var resource = App.EditVehicle.GetAssignedKey();
                if (resource != null)
                {
                    frmMain.GetConfirmation(resource.GetStatusInfo(GS.AktLanguage), DialogType.tOk, MessageType.tInfo);
                }
            }
        }

        private void tbKeyName_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // No state is set before leaving. When the page loads again, ShowValues reads the
            // assigned key from the vehicle once more.
            frmMain.ChangeFrameSrc(GARROLIAFrame.SetVehicleKey);
        }

        private void cbxCleanReq_Click(object sender, RoutedEventArgs e)
        {
            // The check state is copied into the vehicle on every click, so Save sees it without
            // reading the control.
            App.EditVehicle.CLEAN_REQ = cbxCleanReq.IsChecked.Value;
        }

        private void cbxDamage_Click(object sender, RoutedEventArgs e)
        {
            App.EditVehicle.DAMAGE = cbxDamage.IsChecked.Value;
        }
    }
}
