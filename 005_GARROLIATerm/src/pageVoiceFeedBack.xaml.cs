/*
 * Settings page for voice feedback: an on/off checkbox, a volume slider, and one text box per
 * language (sixteen languages) holding the chosen feedback folder for that language. On load it
 * reads the stored values from EVLELOR.GS into the controls and hides the rows of languages that
 * are disabled or have no folders to choose from. Any edit (slider, checkbox or a new folder
 * choice) swaps the menu panel for the save panel. Save writes the controls back to EVLELOR.GS,
 * persists them for App.LoggedUser and asks frmMain to reload its feedbacks. Cancel reloads the
 * stored values instead.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term
{
    public partial class pageVoiceFeedBack : Page
    {
        /// <summary>
        /// Volume last taken from settings; starts at 32200 until the constructor copies frmMain's
        /// current value, and ShowCurrSettings later replaces it with the stored one.
        /// </summary>
        int DefVFBVolume = 32200;
        public pageVoiceFeedBack()
        {
            InitializeComponent();
            DefVFBVolume = frmMain.VFB_Volume;
        }
        /// <summary>
        /// Only one of pnlMenu and pnlSave is visible at a time; showing the save panel marks the
        /// page as having unsaved edits.
        /// </summary>
        void ShowSavePanel()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSave.Visibility = Visibility.Visible;
        }
        void HideSavePanel()
        {
            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Going back does not call Save, so edited fields are not persisted, but a volume
            // already pushed into frmMain.VFB_Volume by the slider stays there.
            frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Save runs before LoadCurrVoiceFeedBacks so that frmMain reloads from the values just
            // written.
            Save();
            frmMain.LoadCurrVoiceFeedBacks();
            HideSavePanel();
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Reloading the stored values also resets frmMain.VFB_Volume, undoing any slider
            // preview. Setting the slider here can raise ValueChanged and reopen the save panel,
            // which is why HideSavePanel comes after this call.
            ShowCurrSettings();
            HideSavePanel();
        }
        private void Page_Unloaded(object sender, RoutedEventArgs e) { }
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.VoiceFeedBack);
            ShowCurrSettings();
            HideNoVFBLangPanels();
        }
        void ShowCurrSettings()
        {
            // Reads the config from storage each time, so the controls show persisted values
            // rather than leftovers from unsaved edits.
            EVLELOR.GS.LoadVFBConfig();
            cbxVFB_Enabled.IsChecked = EVLELOR.GS.VFB_Enabled;
            DefVFBVolume = EVLELOR.GS.VFB_Volume;
            // The stored volume is pushed into frmMain as well, so playback from this page uses it
            // until the slider moves.
            frmMain.VFB_Volume = DefVFBVolume;
            sldVolume.Value = DefVFBVolume;

            tbVFB_EN.Text = EVLELOR.GS.VFB_EN;
            tbVFB_HU.Text = EVLELOR.GS.VFB_HU;
            tbVFB_SV.Text = EVLELOR.GS.VFB_SV;
            tbVFB_PL.Text = EVLELOR.GS.VFB_PL;

            tbVFB_DE.Text = EVLELOR.GS.VFB_DE;
            tbVFB_RU.Text = EVLELOR.GS.VFB_RU;
            tbVFB_RO.Text = EVLELOR.GS.VFB_RO;
            tbVFB_AR.Text = EVLELOR.GS.VFB_AR;

            tbVFB_IT.Text = EVLELOR.GS.VFB_IT;
            tbVFB_FR.Text = EVLELOR.GS.VFB_FR;
            tbVFB_ES.Text = EVLELOR.GS.VFB_ES;
            tbVFB_NL.Text = EVLELOR.GS.VFB_NL;

            tbVFB_FI.Text = EVLELOR.GS.VFB_FI;
            tbVFB_TR.Text = EVLELOR.GS.VFB_TR;
            tbVFB_SR.Text = EVLELOR.GS.VFB_SR;
            tbVFB_HR.Text = EVLELOR.GS.VFB_HR;
        }
        void Save()
        {
            try
            {
                // IsChecked is a nullable bool; .Value throws if the box is in the indeterminate
                // state, and the catch below then logs it.
                EVLELOR.GS.VFB_Enabled = cbxVFB_Enabled.IsChecked.Value;
                // Convert.ToInt32 rounds the slider's double to the nearest integer, halves to
                // even: 32200.5 becomes 32200, 32201.5 becomes 32202.
                frmMain.VFB_Volume = Convert.ToInt32(sldVolume.Value);
                EVLELOR.GS.VFB_Volume = Convert.ToInt32(sldVolume.Value);

                EVLELOR.GS.VFB_EN = tbVFB_EN.Text;
                EVLELOR.GS.VFB_HU = tbVFB_HU.Text;
                EVLELOR.GS.VFB_SV = tbVFB_SV.Text;
                EVLELOR.GS.VFB_PL = tbVFB_PL.Text;

                EVLELOR.GS.VFB_DE = tbVFB_DE.Text;
                EVLELOR.GS.VFB_RU = tbVFB_RU.Text;
                EVLELOR.GS.VFB_RO = tbVFB_RO.Text;
                EVLELOR.GS.VFB_AR = tbVFB_AR.Text;

                EVLELOR.GS.VFB_IT = tbVFB_IT.Text;
                EVLELOR.GS.VFB_FR = tbVFB_FR.Text;
                EVLELOR.GS.VFB_ES = tbVFB_ES.Text;
                EVLELOR.GS.VFB_NL = tbVFB_NL.Text;

                EVLELOR.GS.VFB_FI = tbVFB_FI.Text;
                EVLELOR.GS.VFB_TR = tbVFB_TR.Text;
                EVLELOR.GS.VFB_SR = tbVFB_SR.Text;
                EVLELOR.GS.VFB_HR = tbVFB_HR.Text;

                // Persisting happens once after every field is assigned. If an earlier line
                // throws, nothing is persisted, though the fields already assigned on EVLELOR.GS
                // keep their new values in memory.
                EVLELOR.GS.SaveVFBConfig(App.LoggedUser);
            }
            catch (Exception e) { App.Error("Exception VFB Setup Save: " + e.Message); }
        }
        /// <summary>
        /// A language row is shown only when the language is enabled and has at least one feedback
        /// folder; for example EN enabled but with no folders stays hidden. The non-short-circuit
        /// &amp; means both checks run for every language. An exception partway leaves the later
        /// rows at their previous visibility.
        /// </summary>
        void HideNoVFBLangPanels()
        {
            try
            {
                pnl_VFB_EN.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("EN") & LangHasVFB("EN"));
                pnl_VFB_HU.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("HU") & LangHasVFB("HU"));
                pnl_VFB_SV.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("SV") & LangHasVFB("SV"));
                pnl_VFB_PL.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("PL") & LangHasVFB("PL"));

                pnl_VFB_DE.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("DE") & LangHasVFB("DE"));
                pnl_VFB_RU.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("RU") & LangHasVFB("RU"));
                pnl_VFB_RO.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("RO") & LangHasVFB("RO"));
                pnl_VFB_AR.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("AR") & LangHasVFB("AR"));

                pnl_VFB_IT.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("IT") & LangHasVFB("IT"));
                pnl_VFB_FR.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("FR") & LangHasVFB("FR"));
                pnl_VFB_ES.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("ES") & LangHasVFB("ES"));
                pnl_VFB_NL.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("NL") & LangHasVFB("NL"));

                pnl_VFB_FI.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("FI") & LangHasVFB("FI"));
                pnl_VFB_TR.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("TR") & LangHasVFB("TR"));
                pnl_VFB_SR.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("SR") & LangHasVFB("SR"));
                pnl_VFB_HR.Visibility = frmMain.BoolToVisibility(frmMain.LangDecoder.IsLangEnabled("HR") & LangHasVFB("HR"));
            }
            catch (Exception e) { App.Error("Exception HideNoVFBLangPanels: " + e.Message); }
        }
        /// <summary>
        /// True when frmMain lists at least one feedback folder for the language.
        /// </summary>
        bool LangHasVFB(string LangID)
        {
            if (frmMain.GetVFBOptionsOfLang(LangID).Count > 0) return true;
            else return false;
        }
        
        private void sldVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The volume goes to frmMain immediately, so Test buttons play at the new level before
            // it is saved.
            frmMain.VFB_Volume = Convert.ToInt32(sldVolume.Value);
            ShowSavePanel();
        }
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ShowSavePanel();
        }
        /// <summary>
        /// Clicking a language's text box opens a picker instead of free typing; each language
        /// below repeats this pair of handlers, and its Test button plays from whatever folder the
        /// text box currently shows, saved or not.
        /// </summary>
        private void tbVFB_EN_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("EN", tbVFB_EN);
        }
        private void btnVFB_EN_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("EN", tbVFB_EN.Text);
        }
        private void tbVFB_HU_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("HU", tbVFB_HU);
        }
        private void btnVFB_HU_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("HU", tbVFB_HU.Text);
        }
        private void tbVFB_SV_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("SV", tbVFB_SV);
        }
        private void btnVFB_SV_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("SV", tbVFB_SV.Text);
        }
        private void tbVFB_PL_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("PL", tbVFB_PL);
        }
        private void btnVFB_PL_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("PL", tbVFB_PL.Text);
        }
        private void tbVFB_DE_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("DE", tbVFB_DE);
        }        
        private void btnVFB_DE_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("DE", tbVFB_DE.Text);
        }
        private void tbVFB_RU_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("RU", tbVFB_RU);
        }        
        private void btnVFB_RU_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("RU", tbVFB_RU.Text);
        }
        private void tbVFB_RO_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("RO", tbVFB_RO);
        }        
        private void btnVFB_RO_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("RO", tbVFB_RO.Text);
        }
        private void tbVFB_AR_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("AR", tbVFB_AR);
        }        
        private void btnVFB_AR_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("AR", tbVFB_AR.Text);
        }
        private void tbVFB_IT_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("IT", tbVFB_IT);
        }        
        private void btnVFB_IT_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("IT", tbVFB_IT.Text);
        }
        private void tbVFB_FR_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("FR", tbVFB_FR);
        }        
        private void btnVFB_FR_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("FR", tbVFB_FR.Text);
        }
        private void tbVFB_ES_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("ES", tbVFB_ES);
        }        
        private void btnVFB_ES_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("ES", tbVFB_ES.Text);
        }
        private void tbVFB_NL_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("NL", tbVFB_NL);
        }        
        private void btnVFB_NL_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("NL", tbVFB_NL.Text);
        }
        private void tbVFB_FI_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("FI", tbVFB_FI);
        }        
        private void btnVFB_FI_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("FI", tbVFB_FI.Text);
        }
        private void tbVFB_TR_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("TR", tbVFB_TR);
        }        
        private void btnVFB_TR_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("TR", tbVFB_TR.Text);
        }
        private void tbVFB_SR_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("SR", tbVFB_SR);
        }        
        private void btnVFB_SR_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("SR", tbVFB_SR.Text);
        }
        private void tbVFB_HR_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SelectVFB("HR", tbVFB_HR);
        }        
        private void btnVFB_HR_Test_Click(object sender, RoutedEventArgs e)
        {
            TestVFB("HR", tbVFB_HR.Text);
        }

        /// <summary>
        /// Plays the login sample from the given folder; when the file does not exist the click
        /// does nothing.
        /// </summary>
        void TestVFB(string LangID, string VFB_Dir)
        {
            string TestPath = GetTestFilePath(LangID, VFB_Dir);
            if (System.IO.File.Exists(TestPath)) frmMain.PlayFeedBackFile(TestPath);
        }
        string GetTestFilePath(string LangID, string VFB_Dir)
        {
            // Plain concatenation such as AppPath + VFB_BaseDirectory + "DE\\" + folder +
            // "\\UserLogin.wav"; no separator is inserted before LangID, so any needed separator
            // must already end VFB_BaseDirectory.
            return frmMain.AppPath + frmMain.VFB_BaseDirectory
                + LangID + "\\" + VFB_Dir + "\\UserLogin.wav";
        }
        /// <summary>
        /// Lets the user choose one feedback folder for a language. Languages with no folders open
        /// no picker at all.
        /// </summary>
        void SelectVFB(string LangID, TextBox TB)
        {
            List<string> VFB_Options = frmMain.GetVFBOptionsOfLang(LangID);
            if (VFB_Options.Count > 0)
            {
                // The current text is passed as the preselected value; the returned string
                // replaces it only if it differs.
                string NewValue = frmMain.SelectItem(App.GlbStr.ChooseOption, VFB_Options, TB.Text, ItemSelectionMode.One);
                // Picking the same folder again leaves the page clean, so the save panel appears
                // only on a real change.
                if (NewValue != TB.Text) 
                { 
                    TB.Text = NewValue;
                    ShowSavePanel();
                }
            }
        }
                
    }
}
