/*
 * Lets the user edit two alert settings kept in GS: key pickup and door left open, each with an
 * on/off checkbox and a delay. Page_Loaded copies GS into the controls. Clicking a checkbox or a
 * delay box shows the Save/Cancel panel. Save takes a GS snapshot before and after writing so the
 * admin operations log can record the change, and Cancel reloads GS to discard the edits.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;
using GalveLor;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageEmailAlarmSetup.xaml
    /// </summary>
    public partial class pageEmailAlarmSetup : Page
    {
        public pageEmailAlarmSetup()
        {
            InitializeComponent();
        }

        private void LoadAlertConfig()
        {
            GS.LoadAlertConfig();
            cbxKeyPickup.IsChecked = GS.KeyPickup_Alert_Enabled;
            tbKeyPickupAlarmDelay.Text = GS.KeyPickup_Alert_Time.ToString();
            cbxDoorLeftOpen.IsChecked = GS.DoorLeftOpen_Alert_Enabled;
            tbDoorLeftOpenAlarmDelay.Text = GS.DoorLeftOpen_Alert_Time.ToString();

        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.EmailAlarmSetup);
            LoadAlertConfig();
        }
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // go to 'Email' setup page
            frmMain.ChangeFrameSrc(GARROLIAFrame.SMTPSetup);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GARROLIA_Obj_Overview UserConfigO = GS.GetAlertOverview();
                // IsChecked.Value throws if the checkbox holds no value, and Convert.ToInt32
                // throws on text that is not a whole number. Either error goes to the catch, and
                // SaveAlertConfig is not called.
                GS.KeyPickup_Alert_Enabled = cbxKeyPickup.IsChecked.Value;
                GS.KeyPickup_Alert_Time = Convert.ToInt32(tbKeyPickupAlarmDelay.Text);
                GS.DoorLeftOpen_Alert_Enabled = cbxDoorLeftOpen.IsChecked.Value;
                GS.DoorLeftOpen_Alert_Time = Convert.ToInt32(tbDoorLeftOpenAlarmDelay.Text);
                GS.SaveAlertConfig(App.LoggedUser);
                GARROLIA_Obj_Overview UserConfigO2 = GS.GetAlertOverview();
                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.Add(UserConfigO, UserConfigO2, App.LoggedUser);
                }
                // Reached only when the save succeeded. After an error, the Save/Cancel panel
                // stays visible.
                HideSaveMenu();
            }
            catch (Exception exc)
            {
                frmMain.GetConfirmation(exc.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Reloading GS overwrites the unsaved checkbox states and delay texts.
            LoadAlertConfig();
            HideSaveMenu();
        }

        private void tbKeyPickupAlarmDelay_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData oInputData = new InputData(App.GlbStr.Delay, tbKeyPickupAlarmDelay.Text, tbKeyPickupAlarmDelay.Text,
                "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref oInputData);
            // The box gets what GetCheckIntFromStr returns for the entry, called with 30, 30 and
            // 600, not the raw text.
            int AllowedSec = CU.GetCheckIntFromStr(oInputData.Value, 30, 30, 600);
            tbKeyPickupAlarmDelay.Text = AllowedSec.ToString();
            ShowSaveMenu();
        }
        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Hidden;
            pnlSave.Visibility = Visibility.Visible;
        }
        private void HideSaveMenu()
        {
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void cbxKeyPickup_Click(object sender, RoutedEventArgs e)
        {
            if (cbxKeyPickup.IsChecked.Value==true)
            {
                // The message is shown only when the box becomes checked; unchecking goes straight
                // to the save panel.
                frmMain.GetConfirmation(App.GlbStr.SelKeyForPckpAle, DialogType.tOk, MessageType.tInfo, GS.AutoLogoutTime);
            }
            ShowSaveMenu();
        }

        private void cbxDoorLeftOpen_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        private void tbDoorLeftOpenAlarmDelay_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData oInputData = new InputData(App.GlbStr.OnDoorLeftOpen,
                tbDoorLeftOpenAlarmDelay.Text, tbDoorLeftOpenAlarmDelay.Text,
                "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref oInputData);
            // Same call as for the key pickup delay, but with 5 instead of 30 as the third
            // argument.
            int AllowedSec = CU.GetCheckIntFromStr(oInputData.Value, 30, 5, 600);
            tbDoorLeftOpenAlarmDelay.Text = AllowedSec.ToString();
            ShowSaveMenu();
        }
    }
}
