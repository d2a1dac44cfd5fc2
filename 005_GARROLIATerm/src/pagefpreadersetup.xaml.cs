/*
 * Edits the fingerprint reader settings held in the GS configuration object. Loading the page
 * copies the GS values into the checkbox and the two text boxes, and any edit swaps the menu panel
 * for the save panel. Save writes the control values back into GS and persists them, and it also
 * logs the change when admin logging is on. The save panel closes only when the save succeeds.
 * Cancel reloads from GS, which overwrites the unsaved edits in the controls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using EVLELOR;

namespace GARROLIA_Term
{
    /// <summary>
    /// Stranka pro nastaveni ctecky otisku prstu
    /// </summary>
    public partial class pageFPReaderSetup : Page
    {
        public pageFPReaderSetup()
        {
            InitializeComponent();
        }

        #region EVENT handlers

        /// <summary>
        /// Nahraje "interni" nastaveni ctecky otisku
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.FPReaderSetup);
            // The controls are filled on every load, so returning to the page always shows the
            // stored settings rather than earlier unsaved edits.
            LoadFPReaderConfig();
        }

        /// <summary>
        /// Pri odchodu ze stranky
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Uzivatel odchazi ze stranky
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.HardwareMenu);
        }

        /// <summary>
        /// Provede se ulozeni nastaveni
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // When saving fails, the save panel stays open, so the user can try again or cancel.
            if (SaveFPReaderConfig()) { HideSaveMenu(); }
        }

        /// <summary>
        /// Uzivatel shazi zmenu v nastaveni a nactou se stara nastaveni
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Reloading rewrites all three controls from the stored configuration, which throws
            // away whatever the user changed.
            LoadFPReaderConfig();
            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Pri zmene nastaveni zobrazi hlavicku se  vzdym "ulozit nastaveni"
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        /// <summary>
        /// Zmeni komunikacni port ctecky otisku
        /// </summary>
        private void tbFPrint_Comport_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // If no serial port is found, the handler does nothing: no selection dialog opens and
            // the save menu is not shown.
            List<string> serialPorts = Common.GARROLIA_SerialPortHelper.GetAvailableSeriaPortsList();
            if (serialPorts.Count > 0)
            {
                // Ports already assigned to the cabinet, the card reader and the alcohol sensor
                // are removed only when the communication XML loads, so the reader is not offered
                // a port that another device uses.
                if (DRASABEX.Config.XMLConfig.Load(GS.CommConfigXMLPath))
                {
                    serialPorts.Remove(Common.GARROLIA_SerialPortHelper.GetCOMPortName(DRASABEX.Config.XMLConfig.MainConfig.COMPortCabinet));
                    serialPorts.Remove(Common.GARROLIA_SerialPortHelper.GetCOMPortName(DRASABEX.Config.XMLConfig.MainConfig.COMPortCardReader));
                    serialPorts.Remove(GS.Alc_Sensor_COM_Port);
                }

                // The current text is passed so the picker can start from the present port;
                // whatever comes back is shown.
                string retVal = frmMain.SelectItem(App.GlbStr.FPrint_Comport, serialPorts, tbFPrint_Comport.Text);
                tbFPrint_Comport.Text = retVal;
                // The save menu appears after any selection, even when the same port was chosen
                // again.
                ShowSaveMenu();
            }
        }

        private void TbFPrint_MinImgQuality_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData input = new InputData(App.GlbStr.MinImgQuality, tbFPrint_MinImgQuality.Text, tbFPrint_MinImgQuality.Text, "1", "2", InputDataType.tInteger, "", true);

            frmMain.GetData(ref input);
            // The box receives the integer returned by GetIntFromString rather than the raw input,
            // so the Convert.ToInt32 call in SaveFPReaderConfig later parses that number's string.
            int imgQuality = frmMain.GetIntFromString(input.Value, 30, 95, 40);
            tbFPrint_MinImgQuality.Text = imgQuality.ToString();
            ShowSaveMenu();
        }
        #endregion

        #region PRIVATE methods

        /// <summary>
        /// Provede "interni" nahrani nastaveni pro ctecku otisku
        /// </summary>
        private void LoadFPReaderConfig()
        {
            // GS is refreshed from storage first; otherwise the controls would show whatever
            // values GS held in memory.
            GS.LoadFPReaderConfig();
            cbxFPrint_Enabled.IsChecked = GS.FPrint_Enabled;
            tbFPrint_Comport.Text = GS.FPrint_Comport;
            tbFPrint_MinImgQuality.Text = GS.FPrint_Img_Min_Quality.ToString();
        }

        /// <summary>
        /// Zobrazi menu "ulozit nastaveni"
        /// </summary>
        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSave.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Skryje menu "ulozit nastaveni"
        /// </summary>
        private void HideSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Visible;
            pnlSave.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Ulozi nastaveni ctecky otisku
        /// </summary>
        /// <returns>true - pokud vse probehlo v poradku</returns>
        private bool SaveFPReaderConfig()
        {
            bool success = false;
            try
            {
                // The snapshot is taken before any GS field changes, so the log can compare the
                // old overview with the new one.
                GARROLIA_Obj_Overview old = GS.GetFPReaderOverview();

                GS.FPrint_Enabled = cbxFPrint_Enabled.IsChecked.Value;
                GS.FPrint_Comport = tbFPrint_Comport.Text;
                // If the text is not an integer, this throws. The catch block then shows the
                // message and the method returns false.
                GS.FPrint_Img_Min_Quality = Convert.ToInt32(tbFPrint_MinImgQuality.Text);
                GS.SaveFPReaderConfig(App.LoggedUser);

                GARROLIA_Obj_Overview upd = GS.GetFPReaderOverview();
                // The log entry is only written after the save has succeeded, because an exception
                // skips this line.
                if (GS.AdminOperLog) { GARROLIA_AOL.Add(old, upd, App.LoggedUser); }
                success = true;
            }
            catch (Exception ex)
            {
                success = false;
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
            return success;
        }
        #endregion
    }
}
