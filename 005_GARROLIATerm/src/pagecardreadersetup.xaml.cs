/*
 * Lets an operator view and edit the card reader settings held in the communication XML config
 * file. LoadCardReaderSetup copies the file's values into the page's text boxes and the
 * ActReaderType field, and each field's click handler opens a frmMain selection or input dialog to
 * change one value. Any accepted change swaps the menu panel for the Save/Cancel panel. Save
 * re-reads the file, writes the text box values back (range-checking the numbers), saves it,
 * restarts a service and, if enabled, writes an admin operation log entry. Cancel reloads from the
 * file, which throws away unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;
using DRASABEX.Config;
using GARROLIA_Term.Common;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageCardReaderSetup.xaml
    /// </summary>
    public partial class pageCardReaderSetup : Page
    {
        #region Private_Variables

       
        /// <summary>
        /// ID of the card reader type being edited. It is the only setting not kept in a text box.
        /// It is set from the config on load and by the reader picker, written back on save, and
        /// its value decides whether the manual settings panel is visible. Before any successful
        /// load it is 0.
        /// </summary>
        private Int32 ActReaderType;
        
        #endregion

        #region CTOR_And_Assign

        //------------------------------------------------------------------------------------------------
        public pageCardReaderSetup()
        {
            InitializeComponent();
        }
        
        #endregion
        

        #region Events


        //------------------------------------------------------------------------------------------------
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Returns to the hardware menu without saving, so any unsaved edits on this page are
            // dropped.
            frmMain.ChangeFrameSrc(GARROLIAFrame.HardwareMenu);
        }

        //------------------------------------------------------------------------------------------------
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Sets the header before loading, so it is shown even if loading the config fails and
            // an error dialog appears.
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.CardReaderSetup);

            LoadCardReaderSetup();
        }

        //------------------------------------------------------------------------------------------------
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            
        }

        //------------------------------------------------------------------------------------------------
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Check boxes have no value handling here; clicking one only shows the Save/Cancel
            // panel.
            ShowSaveMenu();
        }

        //------------------------------------------------------------------------------------------------
        private void tbActReader_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            List<GARROLIA_CardReader> Cardreaders = GARROLIA_CardReader.GetCardreaders();
            // Marks the current reader as Selected before the picker opens, so the dialog starts
            // with it chosen. If no entry has the current ID, the picker opens with nothing
            // preselected.
            GARROLIA_CardReader curCardreader = Cardreaders.Find(r => r.ID == this.ActReaderType);
            if (curCardreader != null)
            {
                curCardreader.Selected = true;
            }

            // The dialog is expected to change the Selected flags on this same list. The result is
            // read back from the list, not from a return value.
            frmMain.SelectItem2(App.GlbStr.Cardreader, Cardreaders, ItemSelectionMode.One);

            // Takes the first entry still flagged Selected. If the user cleared the selection, the
            // result is null and nothing changes.
            GARROLIA_CardReader NewCardreader = Cardreaders.Find(r => r.Selected);

            // Choosing the same reader again is ignored, so the save panel is not shown for a
            // no-op.
            if (NewCardreader != null && NewCardreader.ID != this.ActReaderType)
            {
                ActReaderType = NewCardreader.ID;
                this.tbActReader.Text = NewCardreader.Name;
                this.tbActReaderDesc.Text = NewCardreader.Description;

                ShowSaveMenu();

                // Switching to reader ID 99 or 15 shows the manual settings panel, and switching
                // to any other ID hides it. The fields keep their values either way.
                this.pnlCardReaderManualSettings.Visibility = frmMain.BoolToVisibility(IsReaderHasManualSettings(NewCardreader.ID));
                
            }
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_SerialPort_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // If no serial ports are found, the handler does nothing and no dialog opens.
            List<string> PortList = GARROLIA_SerialPortHelper.GetAvailableSeriaPortsList();
            if (PortList.Count > 0)
            {
                //Load COM Config fájl
                if (XMLConfig.Load(GS.CommConfigXMLPath))
                {
                    // Ports already assigned elsewhere are taken out of the list so the card
                    // reader cannot be put on them: the COMPortCabinet port from the config,
                    // GS.Alc_Sensor_COM_Port and GS.FPrint_Comport. If the config fails to load,
                    // none are removed and the full list is offered.
                    PortList.Remove(GARROLIA_SerialPortHelper.GetCOMPortName(XMLConfig.MainConfig.COMPortCabinet));
                    PortList.Remove(GS.Alc_Sensor_COM_Port);
                    PortList.Remove(GS.FPrint_Comport);
                }
                
                string prev = this.tbCR_SerialPort.Text;
                string newValue = frmMain.SelectItem(App.GlbStr.CR_Serial_Port, PortList, this.tbCR_SerialPort.Text);
                // The value is compared as a string, so reselecting the current port changes
                // nothing and does not show the save panel.
                if (newValue != prev)
                {
                    this.tbCR_SerialPort.Text = newValue;
                    ShowSaveMenu();
                }
            }
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_BaudRate_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The offered list comes from GARROLIA_CardReader.GetBaudratesList. On save the text
            // is parsed again with 9600, 4800 and 230400 passed to CU.GetCheckIntFromStr.
            List<string> BaudrateList = GARROLIA_CardReader.GetBaudratesList();
            string prev = this.tbCR_BaudRate.Text;
            string newValue = frmMain.SelectItem(App.GlbStr.CR_BaudRate, BaudrateList, this.tbCR_BaudRate.Text, ItemSelectionMode.One);
            if (newValue != prev)
            {
                this.tbCR_BaudRate.Text = newValue;
                ShowSaveMenu();
            }
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardTermChar_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string prev = this.tbCR_CardTermChar.Text;
            // The text box holds the display name of the terminator type. On save it is turned
            // back into a type by GetCardCodeTermCharType, so the name must match one in
            // GetCardCodeTermCharTypesList.
            string newValue = frmMain.SelectItem(App.GlbStr.CR_CardTermChar, GARROLIA_CardReader.GetCardCodeTermCharTypesList(), this.tbCR_CardTermChar.Text, ItemSelectionMode.One);
            if (newValue != prev)
            {
                this.tbCR_CardTermChar.Text = newValue;
                ShowSaveMenu();
            }
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodeLength_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The old value goes through the same check as the new one (0, 0, 20), so the two are
            // compared as numbers. For example, text "07" and a new entry "7" both give 7, and
            // nothing changes.
            int prev = CU.GetCheckIntFromStr(this.tbCR_CardCodeLength.Text, 0, 0, 20);
            // Opens the input dialog with the current text, of type tInteger. The "2" argument
            // sits beside the numeric type; its effect is decided inside InputData.
            InputData inputdata = new InputData(App.GlbStr.CR_CardCodeLeng, this.tbCR_CardCodeLength.Text, this.tbCR_CardCodeLength.Text, "", "2", InputDataType.tInteger);
            frmMain.GetData(ref inputdata, WriteType.Upper);
            int newValue = CU.GetCheckIntFromStr(inputdata.Value, 0, 0, 20);

            if (newValue != prev)
            {
                // Writes back the checked number, not the raw input, so the box always shows the
                // value that save will store.
                this.tbCR_CardCodeLength.Text = newValue.ToString();
                ShowSaveMenu();
            }
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodeByteOrder_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string prev = this.tbCR_CardCodeByteOrder.Text;
            // Stores the display name. On save GetByteOrderType maps it back, and on load
            // GetByteOrderTypeName maps the stored type to a name, so both must use the same name
            // list.
            string newValue = frmMain.SelectItem(App.GlbStr.CR_CardCodeOrder, GARROLIA_CardReader.GetByteOrderTypesList(), this.tbCR_CardCodeByteOrder.Text, ItemSelectionMode.One);
            if (newValue != prev)
            {
                this.tbCR_CardCodeByteOrder.Text = newValue;
                ShowSaveMenu();
            }
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodeConversionFrom_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string prev = this.tbCR_CardCodeConversionFrom.Text;
            // Both conversion fields pick from GetCardCodeConvertTypesList and are saved through
            // GetCardCodeConvertType, one into COMPortCardReaderConv and the other into
            // COMPortCardReaderConvTo.
            string newValue = frmMain.SelectItem(App.GlbStr.CR_CodeConvFrom, GARROLIA_CardReader.GetCardCodeConvertTypesList(), this.tbCR_CardCodeConversionFrom.Text, ItemSelectionMode.One);
            if (newValue != prev)
            {
                this.tbCR_CardCodeConversionFrom.Text = newValue;
                ShowSaveMenu();
            }
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodeConversionTo_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string prev = this.tbCR_CardCodeConversionTo.Text;
            string newValue = frmMain.SelectItem(App.GlbStr.CR_CodeConvTo, GARROLIA_CardReader.GetCardCodeConvertTypesList(), this.tbCR_CardCodeConversionTo.Text, ItemSelectionMode.One);
            if (newValue != prev)
            {
                this.tbCR_CardCodeConversionTo.Text = newValue;
                ShowSaveMenu();
            }
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodeMASK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The mask is entered as free text and then checked as hex below. Unlike the numeric
            // fields, the old value is not compared, so the save panel is shown even when nothing
            // changed.
            InputData inputdata = new InputData(App.GlbStr.Mask + " (HEX)", this.tbCR_CardCodeMASK.Text, this.tbCR_CardCodeMASK.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref inputdata, WriteType.Upper);

            // Upper-cased so the stored mask has a single case, whatever the dialog returned.
            string newValue = inputdata.Value.ToUpper();

            try
            {
                Int64 tmp = 0;
                // Accepts only text that parses as a hex Int64 under the invariant culture. "FF00"
                // is kept. "0xFF", "G1", an empty string, or more than 16 hex digits (too large
                // for Int64) fail, so the box is cleared.
                if (!Int64.TryParse(newValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out tmp))
                {
                    newValue = "";
                }
            }
            catch { newValue = ""; }

            // The mask is saved as this text, not as the parsed number, so leading zeros such as
            // "00FF" are kept.
            this.tbCR_CardCodeMASK.Text = newValue;
            ShowSaveMenu();
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodeSHR_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData inputdata = new InputData(App.GlbStr.CR_CodeSHR, this.tbCR_CardCodeSHR.Text, this.tbCR_CardCodeSHR.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref inputdata);
            // Any input is forced through CU.GetCheckIntFromStr with 0, 0 and 32. The same check
            // is applied again on save.
            int newValue = CU.GetCheckIntFromStr(inputdata.Value, 0, 0, 32);
            
            // The box is always overwritten with the checked value and the save panel always
            // shown, even if the number is unchanged.
            this.tbCR_CardCodeSHR.Text = newValue.ToString();
            ShowSaveMenu();
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodeFCID_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // FCID uses the full non-negative Int32 range here. On save, though, the text goes
            // through CU.GetIntFromStr without these limits.
            int prev = CU.GetCheckIntFromStr(this.tbCR_CardCodeFCID.Text, 0, 0, Int32.MaxValue);
            InputData inputdata = new InputData(App.GlbStr.CR_FCID, this.tbCR_CardCodeFCID.Text, this.tbCR_CardCodeFCID.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref inputdata, WriteType.Upper);
            int newValue = CU.GetCheckIntFromStr(inputdata.Value, 0, 0, Int32.MaxValue);

            if (newValue != prev)
            {
                this.tbCR_CardCodeFCID.Text = newValue.ToString();
                ShowSaveMenu();
            }
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodeFCIDMASK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same hex check as the card code mask, applied to the FCID mask: the text must parse
            // as a hex Int64 or it is stored as empty.
            InputData inputdata = new InputData(App.GlbStr.Mask + " (HEX)", this.tbCR_CardCodeFCIDMASK.Text, this.tbCR_CardCodeFCIDMASK.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref inputdata, WriteType.Upper);

            string newValue = inputdata.Value.ToUpper();
            
            try
            {
                Int64 tmp = 0;
                if (!Int64.TryParse(newValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out tmp))
                {
                    newValue = "";
                }
            }
            catch { newValue = ""; }

            this.tbCR_CardCodeFCIDMASK.Text = newValue;
            ShowSaveMenu();
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodeFCIDSHR_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Reuses the CR_CodeSHR prompt text, so this dialog looks the same as the card code
            // SHR one but writes the FCID SHR field.
            InputData inputdata = new InputData(App.GlbStr.CR_CodeSHR, this.tbCR_CardCodeFCIDSHR.Text, this.tbCR_CardCodeFCIDSHR.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref inputdata);
            // Checked with 0, 0 and 32, the same limits SaveCOMMConfig applies to
            // COMPortCardReaderFCSHR.
            int newValue = CU.GetCheckIntFromStr(inputdata.Value, 0, 0, 32);
            
            this.tbCR_CardCodeFCIDSHR.Text = newValue.ToString();
            ShowSaveMenu();
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodePrefix_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The prefix is stored as entered after the dialog, with no checks. An empty result
            // clears it.
            InputData inputdata = new InputData(App.GlbStr.CR_CodePrefix, this.tbCR_CardCodePrefix.Text, this.tbCR_CardCodePrefix.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref inputdata, WriteType.Upper);

            this.tbCR_CardCodePrefix.Text = inputdata.Value;
            ShowSaveMenu();
        }

        //------------------------------------------------------------------------------------------------
        private void tbCR_CardCodeSuffix_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Like the prefix, the suffix has no checks and is written straight into
            // COMPortCardReaderConvFixE on save.
            InputData inputdata = new InputData(App.GlbStr.CR_CodeSuffix, this.tbCR_CardCodeSuffix.Text, this.tbCR_CardCodeSuffix.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref inputdata, WriteType.Upper);

            this.tbCR_CardCodeSuffix.Text = inputdata.Value;
            ShowSaveMenu();
        }

        //------------------------------------------------------------------------------------------------
        private void ShowSaveMenu()
        {
            // Hiding the menu panel while the Save/Cancel panel is visible makes the user save or
            // cancel before leaving through the menu.
            this.pnlMenu.Visibility = System.Windows.Visibility.Hidden;
            this.pnlSave.Visibility = System.Windows.Visibility.Visible;
        }

        //------------------------------------------------------------------------------------------------
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.pnlSave.Visibility = System.Windows.Visibility.Hidden;
            this.pnlMenu.Visibility = System.Windows.Visibility.Visible;
            // Reloading from the file is what throws away the edits. The text boxes and
            // ActReaderType are overwritten with the stored values, and the manual settings panel
            // is re-evaluated.
            LoadCardReaderSetup();
        }

        //------------------------------------------------------------------------------------------------
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The panels are switched back whether or not the config file could be loaded. A
            // failed load is reported by the error dialog inside SaveCOMMConfig.
            SaveCardReaderSetup();

            this.pnlSave.Visibility = System.Windows.Visibility.Hidden;
            this.pnlMenu.Visibility = System.Windows.Visibility.Visible;
        }

        #endregion

        

        #region Functions

        //------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kártyaolvasó beállításainak betöltése
        /// </summary>
        private void LoadCardReaderSetup()
        {
            // Loading is just the communication config read; this wrapper gives Page_Loaded and
            // Cancel one shared entry point.
            LoadCOMMConfig();
        }

        //------------------------------------------------------------------------------------------------
        private void SaveCardReaderSetup()
        {
            // The file is written, and the service restarted, before the log entry is built, so
            // the log text is taken from the text boxes as they were when saved.
            SaveCOMMConfig();

            if (GS.AdminOperLog)
            {
                StringBuilder Description = new StringBuilder();

                // Only reader type 99 logs every field value. Any other type logs just the reader
                // name and ID.
                if (ActReaderType == 99)
                {
                    // Each entry is written as "label:value - ", so the full description ends with
                    // a trailing separator.
                    Description.Append("Cardreader type:" + this.tbActReader.Text + " (" + ActReaderType.ToString() + ") - ");

                    Description.Append("COM port:" + this.tbCR_SerialPort.Text + " - ");
                    Description.Append("Baudrate:" + this.tbCR_BaudRate.Text + " - ");
                    Description.Append("Card code length:" + this.tbCR_CardCodeLength.Text + " - ");
                    Description.Append("Card code term char:" + this.tbCR_CardTermChar.Text + " - ");
                    Description.Append("Card code byte order:" + this.tbCR_CardCodeByteOrder.Text + " - ");
                    Description.Append("Card code convert from:" + this.tbCR_CardCodeConversionFrom.Text + " - ");
                    Description.Append("Card code convert to:" + this.tbCR_CardCodeConversionTo.Text + " - ");
                    Description.Append("Card code mask:" + this.tbCR_CardCodeMASK.Text + " - ");
                    Description.Append("Card code SHR:" + this.tbCR_CardCodeSHR.Text + " - ");
                    Description.Append("Card code prefix:" + this.tbCR_CardCodePrefix.Text + " - ");
                    Description.Append("Card code suffix:" + this.tbCR_CardCodeSuffix.Text + " - ");
                    Description.Append("Card code last N char:" + this.tbCR_LastNChar.Text + " - ");

                    Description.Append("FCID:" + this.tbCR_CardCodeFCID.Text + " - ");
                    Description.Append("FCID Mask:" + this.tbCR_CardCodeFCIDMASK.Text + " - ");
                    Description.Append("FCID SHR:" + this.tbCR_CardCodeFCIDSHR.Text + " - ");
                }
                else
                {
                    Description.Append("Cardreader type:" + this.tbActReader.Text + " (" + ActReaderType.ToString() + ")");
                }

                // The log entry is added as a Modify on CardreaderSetting for App.LoggedUser, with
                // null object references and an empty name.
                GARROLIA_AOL.Add(GARROLIA_Object_Type.CardreaderSetting, null, null, "", AOL_Operation_Type.Modify, Description.ToString(), App.LoggedUser);
            }
        }

        //------------------------------------------------------------------------------------------------
        private void LoadCOMMConfig()
        {
            // The config is loaded into the shared XMLConfig.MainConfig, and every field below is
            // read from that object.
            if (XMLConfig.Load(GS.CommConfigXMLPath))
            {
                // Numeric and enum values are turned into display text here. The text boxes hold
                // names (port name, byte order name, terminator name), not the raw stored numbers.
                ActReaderType = XMLConfig.MainConfig.COMPortCardReaderType;

                this.tbCR_CardCodeLength.Text = XMLConfig.MainConfig.COMPortCardReaderLen.ToString();
                // The port is stored as an ID and shown as a name via GetCOMPortName.
                // SaveCOMMConfig maps it back with GetCOMPortID.
                this.tbCR_SerialPort.Text = GARROLIA_SerialPortHelper.GetCOMPortName(XMLConfig.MainConfig.COMPortCardReader);
                this.tbCR_BaudRate.Text = XMLConfig.MainConfig.COMPortCardReaderSpeed.ToString();
                this.tbCR_CardCodeByteOrder.Text = GARROLIA_CardReader.GetByteOrderTypeName(XMLConfig.MainConfig.COMPortCardReaderOrder);

                this.tbCR_CardCodeConversionFrom.Text = GARROLIA_CardReader.GetCardCodeConvertName(XMLConfig.MainConfig.COMPortCardReaderConv);
                this.tbCR_CardCodeConversionTo.Text = GARROLIA_CardReader.GetCardCodeConvertName(XMLConfig.MainConfig.COMPortCardReaderConvTo);

                this.tbCR_CardTermChar.Text = GARROLIA_CardReader.GetCardCodeTermCharName(XMLConfig.MainConfig.COMPortCardReaderTerm);
                // Mask, prefix and suffix are kept as strings in the config and copied without
                // conversion.
                this.tbCR_CardCodeMASK.Text = XMLConfig.MainConfig.COMPortCardReaderMASK;
                this.tbCR_CardCodeSHR.Text = XMLConfig.MainConfig.COMPortCardReaderSHR.ToString();
                this.tbCR_CardCodePrefix.Text = XMLConfig.MainConfig.COMPortCardReaderConvFixB;
                this.tbCR_CardCodeSuffix.Text = XMLConfig.MainConfig.COMPortCardReaderConvFixE;
                this.tbCR_LastNChar.Text = XMLConfig.MainConfig.COMPortCardReaderLastNChar.ToString();

                this.tbCR_CardCodeFCID.Text = XMLConfig.MainConfig.COMPortCardReaderFCID.ToString();
                this.tbCR_CardCodeFCIDMASK.Text = XMLConfig.MainConfig.COMPortCardReaderFCMASK;
                this.tbCR_CardCodeFCIDSHR.Text = XMLConfig.MainConfig.COMPortCardReaderFCSHR.ToString();
                this.tbCR_CardCodeFCDIVD.Text = XMLConfig.MainConfig.COMPortCardReaderFCDIVD.ToString();
            }
            else
            {
                // On a load failure the text boxes keep whatever they held before, and the user is
                // shown the path with ".xml" added.
                frmMain.GetConfirmation(App.GlbStr.Cantloadconffile + " - " + GS.CommConfigXMLPath + ".xml", DialogType.tOk, MessageType.tError);
            }

            // Runs whether or not the load worked. After a failure it shows the reader for the
            // previous ActReaderType, which is 0 on the first load.
            ChangeCardreader(ActReaderType);
        }

        //------------------------------------------------------------------------------------------------
        private void SaveCOMMConfig()
        {
            //Kártyaolvasó beállítások mentése:
            if (XMLConfig.Load(GS.CommConfigXMLPath))
            {
                XMLConfig.MainConfig.COMPortCardReaderType = ActReaderType;
                // Every numeric text box is parsed again here with the limits used by its input
                // handler. Text loaded from the file that was never edited is checked at this
                // point too.
                XMLConfig.MainConfig.COMPortCardReaderLen = CU.GetCheckIntFromStr(this.tbCR_CardCodeLength.Text, 0, 0, 20);
                XMLConfig.MainConfig.COMPortCardReader = GARROLIA_SerialPortHelper.GetCOMPortID(this.tbCR_SerialPort.Text);
                // The baud rate gets its own limits: 9600, 4800 and 230400 are passed in, unlike
                // the zero-based limits of the other fields.
                XMLConfig.MainConfig.COMPortCardReaderSpeed = CU.GetCheckIntFromStr(this.tbCR_BaudRate.Text, 9600, 4800, 230400);
                XMLConfig.MainConfig.COMPortCardReaderOrder = GARROLIA_CardReader.GetByteOrderType(this.tbCR_CardCodeByteOrder.Text);
                XMLConfig.MainConfig.COMPortCardReaderConv = GARROLIA_CardReader.GetCardCodeConvertType(this.tbCR_CardCodeConversionFrom.Text);
                XMLConfig.MainConfig.COMPortCardReaderConvTo = GARROLIA_CardReader.GetCardCodeConvertType(this.tbCR_CardCodeConversionTo.Text);
                XMLConfig.MainConfig.COMPortCardReaderTerm = GARROLIA_CardReader.GetCardCodeTermCharType(this.tbCR_CardTermChar.Text);
                XMLConfig.MainConfig.COMPortCardReaderMASK = this.tbCR_CardCodeMASK.Text;
                XMLConfig.MainConfig.COMPortCardReaderSHR = CU.GetCheckIntFromStr(this.tbCR_CardCodeSHR.Text, 0, 0, 32);
                XMLConfig.MainConfig.COMPortCardReaderLastNChar = CU.GetCheckIntFromStr(this.tbCR_LastNChar.Text, 0, 0, 128);
                XMLConfig.MainConfig.COMPortCardReaderConvFixB = this.tbCR_CardCodePrefix.Text;
                XMLConfig.MainConfig.COMPortCardReaderConvFixE = this.tbCR_CardCodeSuffix.Text;
                
                // FCID is the one numeric field saved through CU.GetIntFromStr rather than the
                // range-checked parser.
                XMLConfig.MainConfig.COMPortCardReaderFCID = CU.GetIntFromStr(this.tbCR_CardCodeFCID.Text);
                XMLConfig.MainConfig.COMPortCardReaderFCMASK = this.tbCR_CardCodeFCIDMASK.Text;
                XMLConfig.MainConfig.COMPortCardReaderFCSHR = CU.GetCheckIntFromStr(this.tbCR_CardCodeFCIDSHR.Text, 0, 0, 32);
                // The FC divider is checked with 0, 0 and Int32.MaxValue, the same call its input
                // handler uses.
                XMLConfig.MainConfig.COMPortCardReaderFCDIVD = CU.GetCheckIntFromStr(this.tbCR_CardCodeFCDIVD.Text, 0, 0, Int32.MaxValue);

                // The service is restarted only after the file has been written, so the restart
                // happens with the new settings already on disk.
                XMLConfig.Save(GS.CommConfigXMLPath);

                frmMain.RestartService("DRASABEXService");
            }
            else
            {
                // If the file cannot be loaded, nothing is written and no restart happens; only
                // the error dialog appears.
                frmMain.GetConfirmation(App.GlbStr.Cantloadconffile + " - " + GS.CommConfigXMLPath + ".xml", DialogType.tOk, MessageType.tError);
            }
        }

        //------------------------------------------------------------------------------------------------
        private void ChangeCardreader(Int32 ReaderNum)
        {
            string ReaderName;
            string ReaderDesc;
            // frmMain maps the reader ID to a name and description. The page does not check the ID
            // against GARROLIA_CardReader.GetCardreaders here.
            frmMain.GetCardreaderName(ReaderNum, out ReaderName, out ReaderDesc);
            
            tbActReader.Text = ReaderName;
            tbActReaderDesc.Text = ReaderDesc;

            // Keeps the manual settings panel visible only for reader IDs that
            // IsReaderHasManualSettings accepts.
            pnlCardReaderManualSettings.Visibility = frmMain.BoolToVisibility(IsReaderHasManualSettings(ReaderNum));
        }

        //------------------------------------------------------------------------------------------------
        private bool IsReaderHasManualSettings(int ReaderNum)
        {
            bool ret = false;
            // Only reader IDs 99 and 15 show the manual settings panel. Every other ID, including
            // 0, hides it.
            if (ReaderNum == 99 || ReaderNum == 15) 
            {
                
                ret = true;
            }

            return ret;
        }
    
        #endregion

        private void BtnWeb_Click(object sender, RoutedEventArgs e)
        {
            // Moves to the WEBCardReaderSetup frame without saving, so any unsaved edits on this
            // page are lost.
            frmMain.ChangeFrameSrc(GARROLIAFrame.WEBCardReaderSetup);
        }

        private void tbCR_LastNChar_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The prompt is built from App.GlbStr.CR_LastNChar, " N " and App.GlbStr.Character.
            InputData inputdata = new InputData(App.GlbStr.CR_LastNChar + " N " + App.GlbStr.Character, this.tbCR_LastNChar.Text, this.tbCR_LastNChar.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref inputdata);
            // Checked with 0, 0 and 128, the same limits used for COMPortCardReaderLastNChar on
            // save.
            int newValue = CU.GetCheckIntFromStr(inputdata.Value, 0, 0, 128);

            this.tbCR_LastNChar.Text = newValue.ToString();
            ShowSaveMenu();
        }

        private void tbCR_CardCodeFCDIVD_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The FC divider is typed as an integer, and any input is checked over the full
            // non-negative Int32 range.
            InputData inputdata = new InputData(App.GlbStr.CR_FCDIVD, this.tbCR_CardCodeFCDIVD.Text, this.tbCR_CardCodeFCDIVD.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref inputdata);
            int newValue = CU.GetCheckIntFromStr(inputdata.Value, 0, 0, Int32.MaxValue);

            
            // Always overwritten with the checked value, and the save panel always shown, even if
            // the number is unchanged.
            this.tbCR_CardCodeFCDIVD.Text = newValue.ToString();
            ShowSaveMenu();
        }

  
    }
}
