/*
 * Shows the security options held in GS on a WPF page and writes them back only when the operator
 * presses Save. Loading fills the check boxes and the weight text from GS. Any edit hides the menu
 * panel and shows the save panel. Cancel runs the load again, which discards the edits. Save
 * copies the control values into GS and persists them, logs an old/new overview when admin logging
 * is on, and calls frmMain.InitAlcSensor. The reserved weight limit is kept in grams in a field,
 * apart from its formatted display text.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using EVLELOR;
using GARROLIA_Term.Common;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageGeneralSetup.xaml
    /// </summary>
    public partial class pageGeneralSetup : Page
    {
        string LBR = Environment.NewLine; // line break

        /// <summary>
        /// Holds the reserved limit in grams. The text box only shows a formatted copy, so Save
        /// writes this field to GS, not the text.
        /// </summary>
        int ReservedWeightLimitGram;

        SysStateProps sysprops = new SysStateProps();

        public pageGeneralSetup()
        {
            InitializeComponent();

            // The visibility is set before the DataContext assignment below, so the bound panel
            // sees the service-mode value when it first binds.
            if (GS.ServiceMode == true)
            {
                sysprops.Vis_ServiceMode = Visibility.Visible;
            }
            pnlSecurity.DataContext = sysprops;
        }//--contructor

        #region Command Click Events

        /// <summary>btnBack-Click</summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
        }//---btnBack_Click

        #endregion

        #region Page Event Handlers

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.GeneralSetup);//--Note/Hint
            // Runs on every load, so the controls always start from GS and no unsaved edits carry
            // over.
            LoadSecurityConfig();
        }


        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        private void LoadSecurityConfig()
        {
            GS.LoadSecurityConfig();
            cbxAutoMonOnMaindoo.IsChecked = GS.AutoMonitorOffOnMaindoorclose;
            cbxMultiRightWarn.IsChecked = GS.MultiRightWarn;
            ReservedWeightLimitGram = GS.Reserved_weight_limit;
            tbReservedWeightLimit.Text = GARROLIA_Units.GramToWeightStr(ReservedWeightLimitGram);

            cbxTRest_Enabled.IsChecked = GS.TRest_Enabled;

            cbxValueStorageEnabled.IsChecked = GS.ValueStorage_Enabled;
            cbxValueStorageAcceptUnknownCard.IsChecked = GS.ValueStorage_Accept_Unknown_Card;

        }//--LoadSecurityConfig

        /// <summary>
        /// Returns 1 once GS.SaveSecurityConfig has completed and 0 otherwise. btnSave_Click uses
        /// this to decide whether to leave the save panel.
        /// </summary>
        private int SaveSecurityConfig()
        {
            // These old values are captured so that a failure before persisting can put GS back to
            // its earlier in-memory state.
            var oldAutoMon = GS.AutoMonitorOffOnMaindoorclose;
            var oldMultiRight = GS.MultiRightWarn;
            var oldReserved = GS.Reserved_weight_limit;
            var oldTRest = GS.TRest_Enabled;
            var oldValSto = GS.ValueStorage_Enabled;
            var oldValStoUnknown = GS.ValueStorage_Accept_Unknown_Card;
            bool persisted = false;
            try
            {

                // Taken before any GS field changes, so the logged pair describes the state before
                // and after the save.
                GARROLIA_Obj_Overview OldObj = GS.GetSecurityOverview();

                GS.AutoMonitorOffOnMaindoorclose = cbxAutoMonOnMaindoo.IsChecked.Value;
                GS.MultiRightWarn = cbxMultiRightWarn.IsChecked.Value;
                GS.Reserved_weight_limit = ReservedWeightLimitGram;
                GS.TRest_Enabled = cbxTRest_Enabled.IsChecked.Value;

                GS.ValueStorage_Enabled = cbxValueStorageEnabled.IsChecked.Value;
                GS.ValueStorage_Accept_Unknown_Card = cbxValueStorageAcceptUnknownCard.IsChecked.Value;

                GS.SaveSecurityConfig(App.LoggedUser);
                // After this point the values are saved, so a later failure in logging or sensor
                // initialisation shows an error but does not roll back, and the method still
                // returns 1.
                persisted = true;

                GARROLIA_Obj_Overview NewObj = GS.GetSecurityOverview();
                if (GS.AdminOperLog == true)
                {
                    GARROLIA_AOL.Add(OldObj, NewObj, App.LoggedUser);
                }

                frmMain.InitAlcSensor();
            }
            catch (Exception e)
            {
                // Rolls back only when the save itself did not complete. Without this, GS would
                // hold values that are shown as current but were never persisted.
                if (!persisted)
                {
                    GS.AutoMonitorOffOnMaindoorclose = oldAutoMon;
                    GS.MultiRightWarn = oldMultiRight;
                    GS.Reserved_weight_limit = oldReserved;
                    GS.TRest_Enabled = oldTRest;
                    GS.ValueStorage_Enabled = oldValSto;
                    GS.ValueStorage_Accept_Unknown_Card = oldValStoUnknown;
                }
                frmMain.GetConfirmation(e.Message, DialogType.tOk, MessageType.tError);
            }
            return persisted ? 1 : 0;

        }//--SaveSecurityConfig

        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSave.Visibility = Visibility.Visible;
        }//--showSaveMenu

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Reloading also resets ReservedWeightLimitGram, so an edit made on the keypad is
            // undone as well.
            LoadSecurityConfig();

            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;          


        }//--btnCancel_Click

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            int retVal = SaveSecurityConfig();

            // On failure the save panel stays visible, so the operator can retry or cancel.
            if (retVal != 0)
            {
                pnlSave.Visibility = Visibility.Collapsed;
                pnlMenu.Visibility = Visibility.Visible;
            }

        }//--btnSave_Click

        #region keypad
        private void tbReservedWeightLimit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The keypad starts from the current gram value. Its result replaces the field, the
            // display is re-formatted from it, and the save panel is shown even if the value did
            // not change.
            int rGram = frmMain.GetWeight(App.GlbStr.ReservedWeightLi, ReservedWeightLimitGram, 10, 3000);
            ReservedWeightLimitGram = rGram;
            tbReservedWeightLimit.Text = GARROLIA_Units.GramToWeightStr(ReservedWeightLimitGram);
            ShowSaveMenu();
        }
        #endregion

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        /// <summary>
        /// Ticking is allowed only when the resource query returns at least one row. Otherwise the
        /// box is unticked again and an info message is shown. Unticking also clears
        /// accept-unknown-card. The DAL call and the query run on both paths, and any exception is
        /// only reported.
        /// </summary>
        private void cbxValueStorageEnabled_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DAL.P_TRM_CHECK_BOXES_TYPE();

                GARROLIA_ResourceList lst = GARROLIA_Resource.GetList(null, null, int.MaxValue, 1, RES_TYPES: "3", SCALE: 1);

                if (cbxValueStorageEnabled.IsChecked.Value == true)
                {
                    if (lst.TotalRowCnt > 0)
                    {
                        ShowSaveMenu();
                        return;
                    }
                    else
                    {
                        cbxValueStorageEnabled.IsChecked = false;
                        frmMain.GetConfirmation(App.GlbStr.CantTurnOnValSto, DialogType.tOk, MessageType.tInfo);
                    }

                }
                else
                {
                    cbxValueStorageAcceptUnknownCard.IsChecked = false;
                    ShowSaveMenu();
                }
            }
            catch (Exception mf)
            {
                frmMain.GetConfirmation(mf.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Accept-unknown-card can stay ticked only while value storage is ticked. Otherwise the
        /// click is reverted and the save panel is not shown.
        /// </summary>
        private void cbxValueStorageAcceptUnknownCard_Click(object sender, RoutedEventArgs e)
        {
            if (cbxValueStorageEnabled.IsChecked == true)
            {
                ShowSaveMenu();
            }
            else
            {
                cbxValueStorageAcceptUnknownCard.IsChecked = false;
            }
        }
    }
}
