/*
 * Settings page for the web card reader. It fills checkboxes and text boxes from the configuration
 * in EVLELOR.GS, lets the user change them through pickers, and writes them back to GS only on
 * Save. Any edit swaps the menu panel for a Save/Cancel panel, and Cancel discards edits by
 * reloading the stored configuration. The text boxes hold display names rather than stored values,
 * so those names are mapped back to values when saving and have to match the pickers' lists
 * exactly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GARROLIA_Term.Common;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for PageWEBCardreaderSetup.xaml
    /// </summary>
    public partial class pageWEBCardreaderSetup : Page
    {
        public pageWEBCardreaderSetup()
        {
            InitializeComponent();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Navigates to the card reader setup frame without saving pending edits.
            frmMain.ChangeFrameSrc(GARROLIAFrame.CardReaderSetup);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.WEBCardReaderSetup);
            LoadWebCardReaderConfig();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        private void tbWCR_CardCodeByteOrder_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string current = tbWCR_CardCodeByteOrder.Text;
            string selected = frmMain.SelectItem(App.GlbStr.CR_CardCodeOrder, EVLELOR.GARROLIA_CardReader.GetByteOrderTypesList(), current, ItemSelectionMode.One);
            // The Save panel appears only when the picker returns a different name, so reselecting
            // the current entry leaves the page unchanged.
            if (selected != current)
            {
                tbWCR_CardCodeByteOrder.Text = selected;
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// Hides the menu and shows Save/Cancel; btnSave_Click and btnCancel_Click restore the
        /// opposite state.
        /// </summary>
        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Hidden;
            pnlSave.Visibility = Visibility.Visible;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
            LoadWebCardReaderConfig();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveWebCardReaderSetup();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void LoadWebCardReaderConfig()
        {
            // GS is reloaded from storage before the controls are filled, which is how Cancel
            // discards unsaved changes.
            EVLELOR.GS.LoadWEBCardReaderConfig();
            cbxWebCardReaderEnabled.IsChecked = EVLELOR.GS.Web_CR_Enabled;
            cbxWCR_TrimLeftZeros.IsChecked = EVLELOR.GS.Web_CR_TrimLeftZeros;
            tbWCR_CardCodeByteOrder.Text = EVLELOR.GARROLIA_CardReader.GetByteOrderTypeName(EVLELOR.GS.Web_CR_ByteOrder);
            tbWCR_CardCodeConversion.Text = GetConversionName(EVLELOR.GS.Web_CR_Conversion);
        }

        private void SaveWebCardReaderSetup()
        {
            EVLELOR.GS.Web_CR_Enabled = cbxWebCardReaderEnabled.IsChecked.Value;
            EVLELOR.GS.Web_CR_TrimLeftZeros = cbxWCR_TrimLeftZeros.IsChecked.Value;
            // Byte order and conversion are stored as display names in the text boxes, so they are
            // converted back to their stored values here before the save.
            EVLELOR.GS.Web_CR_ByteOrder = EVLELOR.GARROLIA_CardReader.GetByteOrderType(tbWCR_CardCodeByteOrder.Text);
            EVLELOR.GS.Web_CR_Conversion = GetConversionType(tbWCR_CardCodeConversion.Text);
            EVLELOR.GS.SaveWEBCardReaderConfig(App.LoggedUser);
            // When admin operation logging is on, the saved settings are recorded as a single
            // dash-separated text entry with the Modify operation and the logged-in user.
            if (EVLELOR.GS.AdminOperLog)
            {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("Enable web cardreader:" + CU.BoolToStr(cbxWebCardReaderEnabled.IsChecked.Value) + " - ");
                s.Append("Card code converion:" + tbWCR_CardCodeConversion.Text + " - ");
                s.Append("Card code byte order:" + tbWCR_CardCodeByteOrder.Text + " - ");
                s.Append("Trim left zeros:" + CU.BoolToStr(cbxWCR_TrimLeftZeros.IsChecked.Value) + " - ");
                EVLELOR.GARROLIA_AOL.Add(EVLELOR.GARROLIA_Object_Type.WebCardReaderSetting, null, null, "", EVLELOR.AOL_Operation_Type.Modify, s.ToString(), App.LoggedUser);
            }
        }

        /// <summary>
        /// Id 0 takes its name from the localized App.GlbStr strings and id 1 uses a fixed English
        /// name. The dictionary is rebuilt on every call, and both lookups below depend on it.
        /// </summary>
        private Dictionary<int, string> GetConversionTypesList()
        {
            var list = new Dictionary<int, string>();
            list.Add(0, App.GlbStr.CR_NoConversion);
            list.Add(1, "Hex to Int");
            return list;
        }

        private string GetConversionName(int ConvType)
        {
            // An id that is not in the list gives an empty name, which leaves the text box blank.
            string res = "";
            var list = GetConversionTypesList();
            if (list.ContainsKey(ConvType))
            {
                res = list[ConvType];
            }
            return res;
        }

        public int GetConversionType(string ConversionName)
        {
            // Any name not found among the values falls back to id 0. For example, "Hex to Int"
            // gives 1, and any unmatched text gives 0.
            int res = 0;
            var list = GetConversionTypesList();
            if (list.ContainsValue(ConversionName))
            {
                // ContainsValue has already confirmed a match, so First cannot find an empty
                // sequence here.
                res = list.Where(c => c.Value == ConversionName).First().Key;
            }
            return res;
        }

        private void TbWCR_CardCodeConversion_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string current = tbWCR_CardCodeConversion.Text;
            string selected = frmMain.SelectItem(App.GlbStr.CR_CodeConvFrom, GetConversionTypesList(), current, ItemSelectionMode.One);
            // As with byte order, only a changed selection updates the text and offers Save.
            if (selected != current)
            {
                tbWCR_CardCodeConversion.Text = selected;
                ShowSaveMenu();
            }
        }
    }
}
