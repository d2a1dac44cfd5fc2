/*
 * Lists key-box lockups and lets administrators delete several at once. The constructor builds the
 * worker first, sets button rights, runs the expired-booking procedure and then starts loading.
 * The worker fetches bookings of type "LOCK" starting from today and adds them one by one to the
 * bound LockupList on the UI thread. Delete mode switches the list to multiple selection and shows
 * a separate menu. After a delete, the list is reloaded and the page returns to single selection.
 */
using EVLELOR;
using GalveLor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term.Pages.Menu.LockUp
{
    /// <summary>
    /// Interaction logic for pageLockup.xaml
    /// </summary>
    public partial class pageLockup : Page
    {
        private ObservableCollection<GARROLIA_Booking> LockupList;
        /// <summary>
        /// Query filters sent to GARROLIA_Booking.GetList. With these values, it returns the first 1000
        /// rows starting today, and the nullable ids are passed as null.
        /// </summary>
        private DateTime? BL_DateStart = DateTime.Today;
        private DateTime? BL_DateEnd;
        private int BL_RowCnt = 1000;
        private int BL_PageIndex = 1;
        private int? BL_GID_RID;
        private int? BL_RID;
        private int? BL_GID_OID;
        private int? BL_OID;
        private GARROLIA_BookingList TmpLockupList;
        private BackgroundWorker bwLockupTransfer;
        private bool ReloadPending;
        /// <summary>
        /// Puts the count line and the confirmation question of the delete dialog on separate
        /// lines.
        /// </summary>
        private string LBR = Environment.NewLine;

        public pageLockup()
        {
            InitializeComponent();
            LockupList = new ObservableCollection<GARROLIA_Booking>();
            // Must come before LoadLockups, which starts this worker.
            InitLockupTransfer();
            EnableButtons();
            // Runs synchronously before the query, so its deletions are in place before the list
            // is fetched.
            DeleteExpiredLockups();
            LoadLockups();
        }

        private void DeleteExpiredLockups()
        {
            EVLELOR.DAL.P_TBL_BOOKING_DELETE_EXPIRED();
        }
        private void InitLockupTransfer()
        {
            if (bwLockupTransfer != null) return; // Már létezik

            bwLockupTransfer = new BackgroundWorker
            { WorkerSupportsCancellation = true };
            bwLockupTransfer.DoWork += (s, args) =>
            {
                Thread.Sleep(10);
                TmpLockupList = GARROLIA_Booking.GetList(BL_RowCnt, BL_PageIndex, BL_GID_RID, BL_RID, BL_GID_OID, BL_OID, BL_DateStart, BL_DateEnd, strBSTY: "LOCK");
                // The cancellation check between items lets a cancel stop the transfer partway,
                // leaving the items already added in the list.
                foreach (GARROLIA_Booking ActLockup in TmpLockupList.Bookings)
                {
                    if (bwLockupTransfer.CancellationPending)
                    {
                        args.Cancel = true;
                        return;
                    }
                    // The ObservableCollection is bound to lbLockups, so it may only change on the
                    // UI thread. Invoke blocks until each add is done.
                    Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(delegate
                    {
                        LockupList.Add(ActLockup);
                    }));

                }
                TmpLockupList = null;
            };
            bwLockupTransfer.RunWorkerCompleted += (s, args) =>
            {
                if (ReloadPending)
                {
                    ReloadPending = false;
                    LoadLockups();
                    return;
                }
                if (args.Error != null)
                {
                    _ = frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                }
            };
        }

        private void LoadLockups()
        {
            // RunWorkerAsync throws if the worker is still busy, so a running load is cancelled
            // and the reload starts once it has finished.
            if (bwLockupTransfer.IsBusy)
            {
                ReloadPending = true;
                bwLockupTransfer.CancelAsync();
                return;
            }
            LockupList.Clear();
            lbLockups.DataContext = LockupList;
            bwLockupTransfer.RunWorkerAsync();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        private enum PanelType
        {
            LockupList,
            LockupDelete
        }
        /// <summary>
        /// Hides every panel and then shows the list with one menu. An unknown value leaves
        /// everything hidden.
        /// </summary>
        private void ShowPanel(PanelType PType)
        {
            HideAllPanel();
            switch (PType)
            {
                case PanelType.LockupList:
                    tbLockupListHeader.Text = App.GlbStr.ListOfLockups;
                    pnlLockupList.Visibility = Visibility.Visible;
                    pnlLockupListMenu.Visibility = Visibility.Visible;
                    break;
                case PanelType.LockupDelete:
                    tbLockupListHeader.Text = App.GlbStr.ChooseLockupDel;
                    pnlLockupList.Visibility = Visibility.Visible;
                    pnlDeleteMenu.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        private void HideAllPanel()
        {
            pnlLockupList.Visibility = Visibility.Hidden;
            pnlLockupListMenu.Visibility = Visibility.Hidden;
            pnlDeleteMenu.Visibility = Visibility.Hidden;
        }

        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            ShowSelectedInfo();
        }
        private void lbLockups_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowSelectedInfo();
        }
        private void ShowSelectedInfo()
        {
            try
            {
                // With no selection, nothing is shown. Any error while building the dialog is
                // reported as an error message.
                object Selected = lbLockups.SelectedItem;
                if (Selected != null)
                {
                    GARROLIA_Booking Lock = (GARROLIA_Booking)Selected;
                    frmMain.GetConfirmation(new Dictionary<string, string>()
                    {
                        {App.GlbStr.StartOfLockup + ": ",CU.GetShortDateTimeStr(Lock.DATE_START) },
                        {App.GlbStr.EndOfLockup + ": ", CU.GetShortDateTimeStr(Lock.DATE_END) },
                        {App.GlbStr.KeyBox + ": ", Lock.ResourceName },
                        {App.GlbStr.Owner + ": ", Lock.UserName }
                    },
                    DialogType.tOk, MessageType.tInfo);
                }
            }
            catch (Exception e)
            {
                _ = frmMain.GetConfirmation(e.Message, DialogType.tOk, MessageType.tError);
            }
            return;
        }

        private void btnDeleteKey_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.LockupDelete);
            // Clearing the selection after switching ensures that delete mode starts with nothing
            // selected.
            lbLockups.SelectionMode = SelectionMode.Multiple;
            lbLockups.SelectedItems.Clear();
        }

        private void btnDeleteCancel_Click(object sender, RoutedEventArgs e)
        {
            // The selection is cleared before returning to single mode so that no leftover
            // selection carries over.
            lbLockups.SelectedItems.Clear();
            lbLockups.SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.LockupList);
        }

        private void btnDeleteSelNone_Click(object sender, RoutedEventArgs e)
        {
            lbLockups.SelectedItems.Clear();
        }

        private void btnDeleteSelAll_Click(object sender, RoutedEventArgs e)
        {
            lbLockups.SelectAll();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            int CNT = lbLockups.SelectedItems.Count;
            // For example, with 3 items selected the dialog reads "3 " plus the will-delete text,
            // then a new line and the are-you-sure question. Declining deletes nothing.
            if (CNT >= 1)
            {
                if (frmMain.GetConfirmation(CNT.ToString() + " " + App.GlbStr.LockupWillDelete + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                {
                    foreach (object SelBookingLock in lbLockups.SelectedItems)
                    {
                        ((GARROLIA_Booking)SelBookingLock).Delete(App.LoggedUser);
                    }
                }
            }
            // Runs whether or not anything was deleted. Clearing LockupList also drops the
            // selection before the mode returns to single.
            LoadLockups();
            lbLockups.SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.LockupList);
        }

        private void EnableButtons()
        {
            // Only members of the TERMINAL_ADMIN group can enter delete mode.
            btnDeleteLockup.IsEnabled = App.LoggedUser.UserRights.IsInGroup("TERMINAL_ADMIN");
        }
    }
}
