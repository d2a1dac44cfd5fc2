/*
 * A WPF page for editing the alcohol sensor settings: the enabled flag, COM port, alcohol limit
 * and timeout. On load the stored settings are read through GS into the controls. Any edit swaps
 * the menu panel for the Save/Cancel panel. Cancel reloads the stored values and drops the edits.
 * Save writes the control values back through GS, logs the before and after overviews when admin
 * logging is on, and reinitialises the sensor through frmMain.
 */
using System.Collections.Generic;
using EVLELOR;
using GARROLIA_Term.Common;
using LanlezaCommUtils_Obj;

namespace GARROLIA_Term
{
    /// <summary>
    /// Groups a prompt message with a default, a current, and minimum and maximum integer values.
    /// </summary>
    public struct InputWeightObj
    {
        public string Message;
        public int DefValue;
        public int Value;
        public int MinValue;
        public int MaxValue;

        public InputWeightObj(string Message, int DefValue, int Value, int MinValue, int MaxValue)
        {
            this.Message = Message;
            this.DefValue = DefValue;
            this.Value = Value;
            this.MinValue = MinValue;
            this.MaxValue = MaxValue;
        }
    }

    /// <summary>
    /// Interaction logic for pageAlcSensorSetup.xaml
    /// </summary>
    public partial class pageAlcSensorSetup : System.Windows.Controls.Page
    {
        public pageAlcSensorSetup()
        {
            this.InitializeComponent();
        }

        private void btnBack_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            GARROLIA_Term.frmMain.ChangeFrameSrc(GARROLIAFrame.HardwareMenu);
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.lblPageHeader.Content = GARROLIA_Term.frmMain.GetPageHeader(GARROLIAFrame.AlcSensorSetup);

            LoadAlcSensorConfig();
        }

        private void Page_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Called by every edit handler, so the Save/Cancel choice appears after any change.
        /// </summary>
        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = System.Windows.Visibility.Hidden;
            pnlSave.Visibility = System.Windows.Visibility.Visible;
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            pnlSave.Visibility = System.Windows.Visibility.Hidden;
            pnlMenu.Visibility = System.Windows.Visibility.Visible;

            // Reloading from GS puts the stored settings back into the controls and discards the
            // unsaved edits.
            LoadAlcSensorConfig();
        }

        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The panel is hidden even when saving fails, because SaveAlcSensorConfig catches its
            // own exceptions and reports them.
            SaveAlcSensorConfig();

            pnlSave.Visibility = System.Windows.Visibility.Hidden;
            pnlMenu.Visibility = System.Windows.Visibility.Visible;
        }

        private void CheckBox_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        private void tbAlcSensor_Comport_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            List<string> strLst = GARROLIA_SerialPortHelper.GetAvailableSeriaPortsList();
            // If no serial ports are found, the click does nothing and the Save panel is not
            // shown.
            if (strLst.Count > 0)
            {
                // Ports already set for the cabinet, the card reader and GS.FPrint_Comport are
                // removed from the choices. If the XML config fails to load, the full list is
                // offered.
                if (DRASABEX.Config.XMLConfig.Load(GS.CommConfigXMLPath))
                {
                    strLst.Remove("COM" + DRASABEX.Config.XMLConfig.MainConfig.COMPortCabinet);
                    strLst.Remove("COM" + DRASABEX.Config.XMLConfig.MainConfig.COMPortCardReader);
                    strLst.Remove(GS.FPrint_Comport);
                }
                string port = GARROLIA_Term.frmMain.SelectItem(App.GlbStr.AlcSensComPort, strLst, tbAlcSensor_Comport.Text);
                tbAlcSensor_Comport.Text = port;
                ShowSaveMenu();
            }
        }

        private void tbAlcLimit_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            InputData iData = new InputData(App.GlbStr.AlcLimit, tbAlcLimit.Text, tbAlcLimit.Text, "", "", InputDataType.tDouble, "", true);
            GARROLIA_Term.frmMain.GetData(ref iData);

            // The entry is passed with a default of 0.15 and bounds of 0 and 5, and the result is
            // shown with two decimals.
            double KeyAlcLimit = CU.GetCheckDoubleFromStr(iData.Value, 0.15, 0, 5);

            tbAlcLimit.Text = KeyAlcLimit.ToString("0.00");

            ShowSaveMenu();
        }

        private void tbAlcSensor_Timeout_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            InputData iData = new InputData(App.GlbStr.Timeout, tbAlcSensor_Timeout.Text, tbAlcSensor_Timeout.Text, "", "", InputDataType.tInteger, "", true);
            GARROLIA_Term.frmMain.GetData(ref iData);

            // The entered timeout is passed with a default of 10 and bounds of 5 and 60.
            int KeyAlcSensorTimeOut = CU.GetCheckIntFromStr(iData.Value, 10, 5, 60);

            tbAlcSensor_Timeout.Text = KeyAlcSensorTimeOut.ToString();

            ShowSaveMenu();
        }
        #region Data Processing
        private void LoadAlcSensorConfig()
        {
            GS.LoadAlcSensorConfig();

            cbxAlcSensEnabled.IsChecked = GS.Alc_Sensor_Enabled;
            tbAlcSensor_Comport.Text = GS.Alc_Sensor_COM_Port;
            tbAlcLimit.Text = GS.Alc_Limit.ToString();
            tbAlcSensor_Timeout.Text = GS.Alc_Sensor_TimeOut.ToString();
        }

        private void SaveAlcSensorConfig()
        {
            try
            {
                // This snapshot is taken before any setting changes, so the admin log can compare
                // the old state with the new one.
                GARROLIA_Obj_Overview aOverAS = GS.GetAlcSensorOverview();

                GS.Alc_Sensor_Enabled = cbxAlcSensEnabled.IsChecked.Value;
                GS.Alc_Sensor_COM_Port = tbAlcSensor_Comport.Text;

                // The text is parsed again and reformatted here, so the stored value matches what
                // the control shows.
                double KeyAlcLimit = CU.GetDoubleFromStr(tbAlcLimit.Text);
                tbAlcLimit.Text = KeyAlcLimit.ToString("0.00");
                GS.Alc_Limit = KeyAlcLimit;

                int KeyAlcSensorTimeOut = CU.GetIntFromStr(tbAlcSensor_Timeout.Text);
                tbAlcSensor_Timeout.Text = KeyAlcSensorTimeOut.ToString();
                GS.Alc_Sensor_TimeOut = KeyAlcSensorTimeOut;

                GS.SaveAlcSensorConfig(GARROLIA_Term.App.LoggedUser);

                // Write log to AOL
                GARROLIA_Obj_Overview aOverAS2 = GS.GetAlcSensorOverview();

                // The log entry is written only when GS.AdminOperLog is set.
                if (GS.AdminOperLog)
                    EVLELOR.GARROLIA_AOL.Add(aOverAS, aOverAS2, GARROLIA_Term.App.LoggedUser);

                // The sensor is reinitialised after saving so the new port, limit and timeout take
                // effect.
                GARROLIA_Term.frmMain.InitAlcSensor();
            }
            catch (System.Exception msg)
            {
                // Any failure during saving is shown to the user as an error dialog with an OK
                // button.
                GARROLIA_Term.frmMain.GetConfirmation(msg.Message, DialogType.tOk, MessageType.tError);
            }
        }
        #endregion
    }
}
