/*
 * Lets an operator view and edit the booking settings. When the page loads, the stored values are
 * copied into checkboxes and two minute fields. Any change hides the menu panel and shows a
 * save/cancel panel. Saving writes the controls back through GS and stores them with the logged
 * user. It then switches a database trigger for deleting bookings on key return, and logs a
 * before/after overview when admin logging is on. Cancelling reloads the stored values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;
using System.Diagnostics;

namespace GARROLIA_Term
{    
    public partial class pageBookingSetup : Page
    {
        /// <summary>
        /// Working minute values. The text boxes only show them formatted, so saving reads these
        /// fields rather than the text.
        /// </summary>
        int Booking_Alert_Time = 0;
        int Booking_Del_Timer_If_NotPickedUp = 0;
        public pageBookingSetup()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Runs on every load, so coming back to the page shows the stored settings and not
        /// leftover edits.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.BookingSetup);
            LoadBookingConfig();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
        }

        private void LoadBookingConfig()
        {
            Debug.WriteLine("pageBookingSetup- LoadBookingConfig");
            // Reloads before filling the controls. Cancel depends on this to discard edits.
            GS.LoadBookingConfig();
            cbxBookingEnabled.IsChecked = GS.Booking_Enabled;
            cbxBookingOnlyBookAdmin.IsChecked = GS.Booking_Only_BookingAdmin;
            cbxKeyPickupOnlyWithBooking.IsChecked = GS.Key_Pickup_Only_With_Booking;
            cbxBookingMulti.IsChecked = GS.Booking_Multiple;
            cbxBookingAlertEnabled.IsChecked = GS.Booking_Alert_Enabled;
            cbxBookingDeleteOnKeyReturn.IsChecked = GS.Booking_Del_On_KeyReturn;
            cbxBooking_Del_If_NotPickedUp.IsChecked= GS.Booking_Del_If_NotPickedUp;
            Booking_Del_Timer_If_NotPickedUp= GS.Booking_Del_Timer_If_NotPickedUp;
            tbBookingDelTimerIfNotPickedUp.Text = frmMain.MinutesToTimeStr(Booking_Del_Timer_If_NotPickedUp);
            Booking_Alert_Time = GS.Booking_Alert_Time;
            tbBookingAlertTime.Text = frmMain.MinutesToTimeStr(Booking_Alert_Time);
        }

        private void SaveBookingConfig()
        {
            try
            {
                Debug.WriteLine("pageBookingSetup- SaveBookingConfig");
                // Taken before any setting is overwritten, so it describes the previous
                // configuration for the admin log.
                GARROLIA_Obj_Overview oldOverview = GS.GetBookingOverview();
                // IsChecked is nullable. A null value throws here and goes to the error dialog
                // before anything is saved.
                GS.Booking_Enabled = cbxBookingEnabled.IsChecked.Value;
                GS.Booking_Only_BookingAdmin = cbxBookingOnlyBookAdmin.IsChecked.Value;
                GS.Booking_Multiple = cbxBookingMulti.IsChecked.Value;
                GS.Key_Pickup_Only_With_Booking = cbxKeyPickupOnlyWithBooking.IsChecked.Value;
                GS.Booking_Alert_Enabled = cbxBookingAlertEnabled.IsChecked.Value;
                GS.Booking_Alert_Time = Booking_Alert_Time;
                GS.Booking_Del_On_KeyReturn = cbxBookingDeleteOnKeyReturn.IsChecked.Value;
                GS.Booking_Del_If_NotPickedUp = cbxBooking_Del_If_NotPickedUp.IsChecked.Value;
                GS.Booking_Del_Timer_If_NotPickedUp = Booking_Del_Timer_If_NotPickedUp;

                GS.SaveBookingConfig(App.LoggedUser);

                // The trigger is enabled only when both options are on. For example,
                // delete-on-key-return checked with booking disabled still disables the trigger.
                if (GS.Booking_Enabled && GS.Booking_Del_On_KeyReturn)
                {
                    DAL.ExecuteCommand("ENABLE TRIGGER [dbo].[TR_OWNER_RES_STATE_BOOKING_DELETE_KEYRETURN] ON OWNER_RES_STATE");
                }
                else
                {
                    DAL.ExecuteCommand("DISABLE TRIGGER [dbo].[TR_OWNER_RES_STATE_BOOKING_DELETE_KEYRETURN] ON OWNER_RES_STATE");
                }
                // Taken after saving and after the trigger change, so the logged difference
                // matches what was applied.
                GARROLIA_Obj_Overview newOverview = GS.GetBookingOverview();
                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.Add(oldOverview, newOverview, App.LoggedUser);
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining steps without undoing the earlier ones. If the
                // trigger command fails, the settings are already saved but no log entry is added.
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Any click shows the save panel, even one that puts a box back to its stored state.
            ShowSaveMenu();
        }

        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSave.Visibility = Visibility.Visible;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveBookingConfig();
            // The panels switch back even when saving failed, because SaveBookingConfig reports
            // errors in its own dialog instead of throwing.
            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Also resets both minute fields from the stored values, dropping times picked in the
            // dialogs.
            LoadBookingConfig();
            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void TbBookingAlertTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Debug.WriteLine("pageBookingSetup- TbBookingAlertTime_PreviewMouseLeftButtonDown");

            //Minimum 0, Maximum 1 week(10080 minutes), Interval of 5 minute
            MyDialogResult iAns = frmMain.GetTimeInMinute(App.GlbStr.BookingAlertTimi, ref Booking_Alert_Time, 0, 7 * 24 * 60, 5);
            // The text and the save panel change only when the dialog returns OK.
            if (iAns == MyDialogResult.tOk)
            {
                tbBookingAlertTime.Text = frmMain.MinutesToTimeStr(Booking_Alert_Time);
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// Same flow as the alert time, but for how long a booking waits to be picked up before
        /// deletion, in 1-minute steps.
        /// </summary>
        private void TbBooking_Del_Timer_If_NotPickedUp_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Debug.WriteLine("pageBookingSetup- TbBooking_Del_Timer_If_NotPickedUp_PreviewMouseLeftButtonDown");

            //Minimum 0, Maximum 1 week(10080 minutes), Interval of 1 minute
            MyDialogResult iAns = frmMain.GetTimeInMinute(App.GlbStr.BookingTrNtPkdUp, ref Booking_Del_Timer_If_NotPickedUp, 0, 7 * 24 * 60, 1);
            if (iAns == MyDialogResult.tOk)
            {
                tbBookingDelTimerIfNotPickedUp.Text = frmMain.MinutesToTimeStr(Booking_Del_Timer_If_NotPickedUp);
                ShowSaveMenu();
            }
        }
    }
}
