/*
 * Edits the invert flags for the main door, two door inputs and the sabotage input held in
 * EVLELOR.GS. The stored flags are copied into the check boxes when the page loads and on cancel.
 * Clicking any check box swaps the menu panel for the save panel. Save writes the boxes back,
 * persists them for the logged-in user and, when admin logging is on, records the overviews from
 * before and after the save.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term
{
    public partial class pageInputOutputSetup : Page
    {
        #region --- Local Fields ---

        string LBR = Environment.NewLine;

        GARROLIA_Term.Common.SysStateProps sysprops = new Common.SysStateProps();

        #endregion --- Local Fields ---


        public pageInputOutputSetup()
        {
            InitializeComponent();

            // sysprops keeps its own default for Vis_ServiceMode and is set to Visible only in
            // service mode; pnlTiming binds to it.
            if (EVLELOR.GS.ServiceMode) sysprops.Vis_ServiceMode = Visibility.Visible;

            pnlTiming.DataContext = sysprops;
        }

        #region --- Button Events ---

        private void btnBack_Click(object sender, RoutedEventArgs e) { frmMain.ChangeFrameSrc(GARROLIAFrame.Setup); }

        private void Page_Loaded(object sender, RoutedEventArgs e) { lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.InputOutputSetup); LoadInputOutputConfig(); }

        #endregion --- Button Events ---

        #region --- In/Out Config ---

        private void LoadInputOutputConfig()
        {
            // Reloads from the stored configuration first, so cancel discards unsaved check box
            // changes instead of just redisplaying them.
            EVLELOR.GS.LoadInputOutputConfig();

            cbxInvertMainDoor.IsChecked = EVLELOR.GS.Maindoor_Invert;
            cbxInvertDoor1.IsChecked = EVLELOR.GS.Door1_Invert;
            cbxInvertDoor2.IsChecked = EVLELOR.GS.Door2_Invert;
            cbxInvertSabotage.IsChecked = EVLELOR.GS.Sabotage_Invert;
        }

        private bool SaveInputOutputConfig()
        {
            try
            {
                // Taken before the fields change, so the admin log can pair the previous state
                // with the saved one.
                EVLELOR.GARROLIA_Obj_Overview oldstate = EVLELOR.GS.GetInputOutputOverview();

                EVLELOR.GS.Maindoor_Invert = (bool)cbxInvertMainDoor.IsChecked;
                EVLELOR.GS.Door1_Invert = (bool)cbxInvertDoor1.IsChecked;
                EVLELOR.GS.Door2_Invert = (bool)cbxInvertDoor2.IsChecked;
                EVLELOR.GS.Sabotage_Invert = (bool)cbxInvertSabotage.IsChecked;

                EVLELOR.GS.SaveInputOutputConfig(App.LoggedUser);

                EVLELOR.GARROLIA_Obj_Overview state = EVLELOR.GS.GetInputOutputOverview();

                if (EVLELOR.GS.AdminOperLog) EVLELOR.GARROLIA_AOL.Add(oldstate, state, App.LoggedUser);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown as an error dialog. Returning false keeps the save panel
                // open, so the user can retry or cancel.
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
                return false;
            }
        }

        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = System.Windows.Visibility.Hidden;
            pnlSave.Visibility = System.Windows.Visibility.Visible;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            LoadInputOutputConfig();

            pnlSave.Visibility = System.Windows.Visibility.Hidden;
            pnlMenu.Visibility = System.Windows.Visibility.Visible;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!SaveInputOutputConfig()) return;

            pnlSave.Visibility = System.Windows.Visibility.Hidden;
            pnlMenu.Visibility = System.Windows.Visibility.Visible;
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e) { ShowSaveMenu(); }

        private void Page_Unloaded(object sender, RoutedEventArgs e) { }

        #endregion --- In/Out Config ---       
    }
}
