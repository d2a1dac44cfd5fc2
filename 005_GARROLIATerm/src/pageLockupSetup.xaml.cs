/*
 * Lets the user view and change the lockup settings held in the shared GS settings and store them
 * back. Page_Loaded fills the controls from GS. The three time values stay in private fields that
 * the time dialogs edit in place. Any edit swaps the menu panel for a Save/Cancel panel. Save
 * writes the fields and checkboxes to GS, stores them and can log a before/after snapshot. Cancel
 * reloads everything from GS.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using EVLELOR;
using EVLELOR.Common;
using EVLELOR.Db;
using EVLELOR.DataContexts;
using EVLELOR.GARROLIA_Classes;
using GARROLIA_Term.Common;
using GARROLIA_Term.Controls;
using GARROLIA_Term.Pages.Menu;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageLockupSetup.xaml
    /// </summary>
    public partial class pageLockupSetup : Page
    {
        private String LBR = Environment.NewLine;

        /// <summary>
        /// Working copies in minutes. They change only through the dialogs below and reach GS only
        /// in SaveLockupConfig, so unsaved edits live here until Save or Cancel.
        /// </summary>
        private int Lockup_Min_Time;
        private int Lockup_Max_Time;
        private int Lockup_Def_Time;

        public pageLockupSetup()
        {
            InitializeComponent();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.LockupSetup);
            LoadLockupConfig();
         }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// GS is refreshed before the controls are filled, so calling this from Cancel also resets
        /// the three time fields and drops every unsaved edit.
        /// </summary>
        private void LoadLockupConfig()
        {
            GS.LoadLockupConfig();

            cbxLockUpEnabled.IsChecked = GS.Lockup_Enabled;
            cbxLockupEditOnlyAdmin.IsChecked = GS.Lockup_Edit_Only_Admin;
            cbxLockerUserCanOpen.IsChecked = GS.Lockup_LockerUserCanOpen;
            Lockup_Def_Time = GS.Lockup_Def_Time;
            tbLockUpDefTime.Text = frmMain.MinutesToTimeStr(Lockup_Def_Time);

            Lockup_Min_Time = GS.Lockup_Min_Time;
            tbLockUpMinTime.Text = frmMain.MinutesToTimeStr(Lockup_Min_Time);

            Lockup_Max_Time = GS.Lockup_Max_Time;
            tbLockUpMaxTime.Text = frmMain.MinutesToTimeStr(Lockup_Max_Time);

            cbxAutoLockupKey.IsChecked = GS.Auto_Lockup_Key;
            cbxAutoLockupBox.IsChecked = GS.Auto_Lockup_Box;
        }

        private void SaveLockupConfig()
        {
            try
            {
                // The snapshot must come before the GS setters run so the admin log gets a true
                // before/after pair; taken later, both objects would hold the new values.
                GARROLIA_Obj_Overview oldObj = GS.GetLockupOverview();
                GS.Lockup_Enabled = cbxLockUpEnabled.IsChecked.Value;
                GS.Lockup_Edit_Only_Admin = cbxLockupEditOnlyAdmin.IsChecked.Value;
                GS.Lockup_LockerUserCanOpen = cbxLockerUserCanOpen.IsChecked.Value;
                GS.Lockup_Min_Time = Lockup_Min_Time;
                GS.Lockup_Max_Time = Lockup_Max_Time;
                GS.Lockup_Def_Time = Lockup_Def_Time;
                GS.Auto_Lockup_Key = cbxAutoLockupKey.IsChecked.Value;
                GS.Auto_Lockup_Box = cbxAutoLockupBox.IsChecked.Value;

                GS.SaveLockupConfig(App.LoggedUser);
                GARROLIA_Obj_Overview newObj = GS.GetLockupOverview();

                // The log entry is written only when admin operation logging is on. An exception
                // above skips it and shows its message in an error dialog instead.
                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.Add(oldObj, newObj, App.LoggedUser);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// After any edit the menu panel, with its Back button, stays hidden until the user picks
        /// Save or Cancel.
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
            LoadLockupConfig();
        }
        /// <summary>
        /// The panels return to the menu even if saving failed, because SaveLockupConfig reports
        /// its own errors and does not rethrow.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveLockupConfig();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;

        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        /// <summary>
        /// The default is bounded by the current min and max. The field is passed by ref so the
        /// dialog can write the chosen minutes into it, and the text and save panel update only on
        /// OK.
        /// </summary>
        private void tbLockUpDefTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDialogResult TmpI = frmMain.GetTimeInMinute(App.GlbStr.LockUpDefTime, ref Lockup_Def_Time, Lockup_Min_Time, Lockup_Max_Time, GS.Lockup_Time_Step);
            if (TmpI == MyDialogResult.tOk)
            {
                tbLockUpDefTime.Text = frmMain.MinutesToTimeStr(Lockup_Def_Time);
                ShowSaveMenu();
            }
        }

        private void tbLockUpMinTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Min may range from 0 up to the current max, and max from the current min upward, so
            // these dialogs keep min no greater than max.
            MyDialogResult TmpI = frmMain.GetTimeInMinute(App.GlbStr.LockUpMinTime, ref Lockup_Min_Time, 0, Lockup_Max_Time, GS.Lockup_Time_Step);
            if (TmpI == MyDialogResult.tOk)
            {
                tbLockUpMinTime.Text = frmMain.MinutesToTimeStr(Lockup_Min_Time);
                ShowSaveMenu();
            }
        }

        private void tbLockUpMaxTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The upper bound is 60 * 8760 = 525,600 minutes, that is 8760 hours or 365 days.
            MyDialogResult TmpI = frmMain.GetTimeInMinute(App.GlbStr.LockUpMaxTime, ref Lockup_Max_Time, Lockup_Min_Time, 60 * 8760, GS.Lockup_Time_Step);
            if (TmpI == MyDialogResult.tOk)
            {
                tbLockUpMaxTime.Text = frmMain.MinutesToTimeStr(Lockup_Max_Time);
                ShowSaveMenu();
            }

        }
    }

}
