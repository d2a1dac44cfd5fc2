/*
 * Drives a WPF page for listing, filtering, creating and deleting bookings of resources (shown as
 * keys) for owners, switching between collapsible panels inside one page. Four BackgroundWorkers
 * fetch bookings, keys, an owner's resources and a page of owners off the UI thread. Each Load
 * method either starts its worker or, if that worker is busy, records a pending request so the
 * completed handler restarts the load with the latest values. Search choices collect in
 * BListParams, and every change to them ends in LoadBookings. The NB_ fields hold the draft of a
 * new booking until save writes one booking per ticked resource. The key and owner pickers return
 * through SetSelectedKeyToSearch and SetSelectedOwner, and AktOwnerSelectFor decides whether a
 * picked owner filters the list or owns the new booking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using EVLELOR;
using EVLELOR.Common;
using EVLELOR.DataContexts;
using GARROLIA_Term.Common;

namespace GARROLIA_Term
{
    public partial class pageBooking : Page
    {
        /// <summary>
        /// Records which flow opened the owner list, so SetSelectedOwner knows whether the picked
        /// owner becomes a search filter or the owner of the booking being created.
        /// </summary>
        private enum OwnerSelectFor
        {
            BookingSearch,
            NewBooking
        }

        /// <summary>
        /// Each value names one screen state shown by ShowPanel; BookingDelete reuses the booking
        /// list panel but shows the delete menu instead of the normal menu.
        /// </summary>
        private enum PanelType
        {
            BookingList,
            NewBooking,
            KeyList,
            OwnerList,
            BookingDelete
        }

        /// <summary>
        /// Line break placed between the lines of the warning and confirmation texts built in
        /// btnDelete_Click and btnNewBookingSave_Click.
        /// </summary>
        private string LBR = Environment.NewLine;

        /// <summary>
        /// Current filter for the booking list. The constructor sets its defaults, and the key,
        /// owner and date pickers change it before each LoadBookings; the booking worker reads it
        /// from its background thread.
        /// </summary>
        private GetBookingListParams BListParams = new GetBookingListParams();
        /// <summary>
        /// Draft start and end of a new booking, set by btnNew_Click and the two date pickers; that
        /// start is not after end is checked only on save.
        /// </summary>
        private DateTime NB_DateStart = DateTime.Now;
        private DateTime NB_DateEnd = DateTime.Now.AddHours(1);
        /// <summary>
        /// Identifiers passed to newBooking.Set on save and used to exclude a booking from the
        /// conflict list; they start at -1, and btnNewBookingBack_Click puts them back to -1.
        /// </summary>
        private int NB_GID_BID = -1;
        private int NB_BID = -1;
        /// <summary>
        /// Owner of the new booking. The constructor fills these with the logged-in user;
        /// SetSelectedOwner replaces them when an owner is picked, or reverts them to the logged-in
        /// user when none is picked.
        /// </summary>
        private int NB_GID_OID;
        private int NB_OID;
        private string NB_OwnerName = "";
        private OwnerSelectFor AktOwnerSelectFor;

        /// <summary>
        /// UI-bound list filled item by item by bwBookingTransfer. TmpBookingList holds the raw
        /// result while the worker runs, and BookingsReloadPending tells the completed handler to
        /// start a fresh load.
        /// </summary>
        private ObservableCollection<GARROLIA_Booking> BookingList;
        private GARROLIA_BookingList TmpBookingList;
        private BackgroundWorker bwBookingTransfer;
        private bool BookingsReloadPending;

        /// <summary>
        /// Key picker list, filled the same way as BookingList by bwKeyTransfer, with
        /// KeysReloadPending for reloads requested during a run.
        /// </summary>
        private ObservableCollection<GARROLIA_Resource> KeyList;
        private GARROLIA_ResourceList TmpKeyList;
        private BackgroundWorker bwKeyTransfer;
        private bool KeysReloadPending;

        /// <summary>
        /// Resources of the new booking's owner, shown as the tickable list lbBookingKeys. The
        /// worker fills TmpOwnerResList, and the completed handler passes it to RefreshList on the
        /// UI thread.
        /// </summary>
        private AdvObservableCollection<GARROLIA_Resource> OwnerResList;
        private List<GARROLIA_Resource> TmpOwnerResList;
        private BackgroundWorker bwOwnerResTransfer;
        private bool OwnerResReloadPending;

        /// <summary>
        /// One page of owners for the picker. The worker writes TmpOwnerList, and OwnerLoadParams
        /// carries the page, page size, filter and the NeedRefresh flag that merges repeated
        /// requests into as few fetches as possible.
        /// </summary>
        private List<P_WEB_OWNER_GETALLResult> TmpOwnerList = new List<P_WEB_OWNER_GETALLResult>();
        private AdvObservableCollection<P_WEB_OWNER_GETALLResult> OwnerList = new AdvObservableCollection<P_WEB_OWNER_GETALLResult>();
        private GetListParams OwnerLoadParams = new GetListParams();
        private BackgroundWorker bwOwnerTransfer;

        public pageBooking()
        {
            InitializeComponent();

            // Default filter: bookings from the start of today with no end limit, the first page
            // of 100 rows, and no key or owner restriction.
            BListParams.DATE_START = DateTime.Today;
            BListParams.DATE_END = null;
            BListParams.RowCnt = 100;
            BListParams.PageIndex = 1;
            BListParams.GID_RID = null;
            BListParams.RID = null;
            BListParams.GID_OID = null;
            BListParams.OID = null;
            BListParams.DelStat = "A";
            BListParams.TYPE = "BOOK";

            BookingList = new ObservableCollection<GARROLIA_Booking>();
            // The transfer workers must exist before LoadBookings or any other Load method runs,
            // because those methods read IsBusy on them.
            InitBookingTransfer();

            InitKeyTransfer();
            KeyList = new ObservableCollection<GARROLIA_Resource>();

            InitOwnerTransfer();
            lbOwners.DataContext = OwnerList;
            // The owner pager starts on page 1 with an empty filter and a page size taken from
            // GS.OwnerListCnt; LoadOwners copies these values into OwnerLoadParams.
            pgrOwners.RowCnt = GS.OwnerListCnt;
            pgrOwners.ActPage = 1;
            pgrOwners.Filter = "";

            InitOwnerResTransfer();
            OwnerResList = new AdvObservableCollection<GARROLIA_Resource>();

            // GARROLIA_Booking.DeleteExpiredBookings is called synchronously, so the first list
            // load starts only after it returns.
            GARROLIA_Booking.DeleteExpiredBookings();
            LoadBookings();

            // By default a new booking belongs to the logged-in user; only SetSelectedOwner
            // changes this.
            NB_GID_OID = App.LoggedUser.GID;
            NB_OID = App.LoggedUser.OID;
            NB_OwnerName = App.LoggedUser.FULLNAME;
        }

        /// <summary>
        /// Creates the booking worker once; later calls return early, so the handlers are never
        /// attached twice.
        /// </summary>
        private void InitBookingTransfer()
        {
            if (bwBookingTransfer != null)
                return;

            bwBookingTransfer = new BackgroundWorker();
            bwBookingTransfer.WorkerSupportsCancellation = true;
            bwBookingTransfer.DoWork += (s, args) =>
            {
                // Runs on a background thread. It fetches the whole filtered result in one call,
                // then hands the bookings to the UI one at a time, checking between items whether
                // LoadBookings asked it to cancel.
                Thread.Sleep(10);
                TmpBookingList = GARROLIA_Booking.GetList(BListParams);
                foreach (GARROLIA_Booking actBooking in TmpBookingList.Bookings)
                {
                    if (bwBookingTransfer.CancellationPending)
                    {
                        args.Cancel = true;
                        return;
                    }
                    // Copies the loop variable so each dispatched lambda adds its own booking.
                    // Dispatcher.Invoke waits for each add to finish, because the bound
                    // ObservableCollection may only be changed on the UI thread.
                    GARROLIA_Booking booking = actBooking;
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() => BookingList.Add(booking)));
                }
                TmpBookingList = null;
            };
            bwBookingTransfer.RunWorkerCompleted += (s, args) =>
            {
                // A reload requested during this run takes priority. The worker is no longer busy
                // when this handler runs, so LoadBookings clears the list and starts over with the
                // current filter; any error from the cancelled run is not shown.
                if (BookingsReloadPending)
                {
                    BookingsReloadPending = false;
                    LoadBookings();
                    return;
                }
                // Exceptions thrown in DoWork arrive here as args.Error and are shown in an OK
                // dialog on the UI thread.
                if (args.Error != null)
                {
                    frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                }
            };
        }

        /// <summary>
        /// Same pattern as InitBookingTransfer, applied to the key picker list.
        /// </summary>
        private void InitKeyTransfer()
        {
            if (bwKeyTransfer != null)
                return;

            bwKeyTransfer = new BackgroundWorker();
            bwKeyTransfer.WorkerSupportsCancellation = true;
            bwKeyTransfer.DoWork += (s, args) =>
            {
                Thread.Sleep(10);
                // The filter text arrives as the worker argument, which LoadKeys sets from
                // tbKeyFilter, so the background thread never reads the TextBox.
                string filter = args.Argument.ToString();
                GetResourceListParams keyParams = new GetResourceListParams();
                // Asks for every matching resource in one page (int.MaxValue rows, page 1); the
                // "2,3" argument is the same one InitOwnerResTransfer passes to GetResources.
                keyParams.SetParams(int.MaxValue, 1, filter, "A", "2,3", null, null);
                TmpKeyList = GARROLIA_Resource.GetList(keyParams);
                foreach (GARROLIA_Resource actKey in TmpKeyList.Resources)
                {
                    if (bwKeyTransfer.CancellationPending)
                    {
                        args.Cancel = true;
                        return;
                    }
                    GARROLIA_Resource key = actKey;
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() => KeyList.Add(key)));
                }
                TmpKeyList = null;
            };
            bwKeyTransfer.RunWorkerCompleted += (s, args) =>
            {
                // As with bookings, a pending reload restarts LoadKeys with the current filter
                // text before any error is reported.
                if (KeysReloadPending)
                {
                    KeysReloadPending = false;
                    LoadKeys();
                    return;
                }
                if (args.Error != null)
                {
                    frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                }
            };
        }

        /// <summary>
        /// Loads the resources of the owner chosen for the new booking. Unlike the booking and key
        /// workers, it hands over its result in one piece on completion rather than item by item.
        /// </summary>
        private void InitOwnerResTransfer()
        {
            if (bwOwnerResTransfer != null)
                return;

            bwOwnerResTransfer = new BackgroundWorker();
            bwOwnerResTransfer.WorkerSupportsCancellation = true;
            bwOwnerResTransfer.DoWork += (s, args) =>
            {
                Thread.Sleep(10);
                // NB_GID_OID and NB_OID are read when the run starts, so an owner change during a
                // run takes effect only through the reload flag.
                GARROLIA_User owner = GARROLIA_User.GetUser(NB_GID_OID, NB_OID);
                TmpOwnerResList = owner.GetResources("2,3");
            };
            bwOwnerResTransfer.RunWorkerCompleted += (s, args) =>
            {
                if (OwnerResReloadPending)
                {
                    OwnerResReloadPending = false;
                    LoadOwnerRes();
                    return;
                }
                if (args.Error != null)
                {
                    frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                // RefreshList runs here on the UI thread, so lbBookingKeys shows the new resources
                // only after the whole fetch has succeeded.
                OwnerResList.RefreshList(TmpOwnerResList);
            };
        }

        /// <summary>
        /// Starts a booking load. If a load is already running, it flags a reload and asks the
        /// worker to stop, and the completed handler then calls this method again. Example: two
        /// quick filter changes give one cancelled run and one full run with the latest
        /// BListParams.
        /// </summary>
        private void LoadBookings()
        {
            if (bwBookingTransfer.IsBusy)
            {
                BookingsReloadPending = true;
                bwBookingTransfer.CancelAsync();
                return;
            }
            // The list is cleared and rebound before the run starts, so items added by the worker
            // always go into an empty list.
            BookingList.Clear();
            lbBookings.DataContext = BookingList;
            bwBookingTransfer.RunWorkerAsync();
        }

        /// <summary>
        /// Same scheme as LoadBookings; the trimmed filter text is captured here on the UI thread
        /// and passed as the worker argument.
        /// </summary>
        private void LoadKeys()
        {
            if (bwKeyTransfer.IsBusy)
            {
                KeysReloadPending = true;
                bwKeyTransfer.CancelAsync();
                return;
            }
            KeyList.Clear();
            lbKeys.DataContext = KeyList;
            bwKeyTransfer.RunWorkerAsync(tbKeyFilter.Text.Trim());
        }

        /// <summary>
        /// Flags a reload when the worker is busy but does not cancel it. The running fetch
        /// completes, and its completed handler skips RefreshList and starts a new run for the
        /// current owner.
        /// </summary>
        private void LoadOwnerRes()
        {
            if (bwOwnerResTransfer.IsBusy)
            {
                OwnerResReloadPending = true;
                return;
            }
            OwnerResList.Clear();
            lbBookingKeys.DataContext = OwnerResList;
            bwOwnerResTransfer.RunWorkerAsync();
        }

        private void tbKeyFilter_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the input dialog with the current filter, then reloads the keys with whatever
            // value the dialog returns through filterInput.
            InputData filterInput = new InputData(App.GlbStr.Setfilter, tbKeyFilter.Text, tbKeyFilter.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref filterInput);
            tbKeyFilter.Text = filterInput.Value;
            LoadKeys();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Users with the terminal login right go back to the main menu; everyone else is
            // logged out when leaving this page.
            if (App.LoggedUser.UserRights.R_Terminal_Login)
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
                return;
            }
            App.Logout();
        }

        private void btnNewBookingBack_Click(object sender, RoutedEventArgs e)
        {
            // Leaving the new-booking panel resets the booking identifiers to -1. The other draft
            // fields stay as they are, and btnNew_Click sets the dates again.
            NB_GID_BID = -1;
            NB_BID = -1;
            ShowPanel(PanelType.BookingList);
        }

        private void btnKeyListBack_Click(object sender, RoutedEventArgs e)
        {
            SetSelectedKeyToSearch();
        }

        private void lbKeys_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SetSelectedKeyToSearch();
        }

        /// <summary>
        /// Turns the key picker's selection into the booking filter. The first selected key sets
        /// GID_RID, RID and SearchStr, and no selection clears all three; in both cases the list is
        /// reloaded and shown.
        /// </summary>
        private void SetSelectedKeyToSearch()
        {
            if (lbKeys.SelectedItems.Count >= 1)
            {
                GARROLIA_Resource key = (GARROLIA_Resource)lbKeys.SelectedItems[0];
                BListParams.GID_RID = key.GID;
                BListParams.RID = key.RID;
                BListParams.SearchStr = key.NAME;
                tbSearchKey.Text = key.NAME;
            }
            else
            {
                BListParams.GID_RID = null;
                BListParams.RID = null;
                BListParams.SearchStr = "";
                tbSearchKey.Text = "";
            }
            LoadBookings();
            ShowPanel(PanelType.BookingList);
        }

        /// <summary>
        /// Applies the owner picker's selection according to AktOwnerSelectFor. For a search it
        /// filters by owner or clears that filter; for a new booking it sets the draft owner, or
        /// falls back to the logged-in user, and reloads that owner's resources.
        /// </summary>
        private void SetSelectedOwner()
        {
            switch (AktOwnerSelectFor)
            {
                case OwnerSelectFor.BookingSearch:
                    if (lbOwners.SelectedItems.Count >= 1)
                    {
                        P_WEB_OWNER_GETALLResult owner = (P_WEB_OWNER_GETALLResult)lbOwners.SelectedItems[0];
                        BListParams.GID_OID = owner.GID;
                        BListParams.OID = owner.OID;
                        tbSearchOwner.Text = ConcatOwnerName(owner.NAME_PREFIX, owner.FIRSTNAME, owner.MIDNAME, owner.LASTNAME);
                    }
                    else
                    {
                        BListParams.GID_OID = null;
                        BListParams.OID = null;
                        tbSearchOwner.Text = "";
                    }
                    LoadBookings();
                    ShowPanel(PanelType.BookingList);
                    break;

                case OwnerSelectFor.NewBooking:
                    if (lbOwners.SelectedItems.Count >= 1)
                    {
                        P_WEB_OWNER_GETALLResult owner = (P_WEB_OWNER_GETALLResult)lbOwners.SelectedItems[0];
                        // GID and OID are nullable on the result type, and .Value requires both to
                        // be set; otherwise it throws InvalidOperationException.
                        NB_GID_OID = owner.GID.Value;
                        NB_OID = owner.OID.Value;
                        NB_OwnerName = ConcatOwnerName(owner.NAME_PREFIX, owner.FIRSTNAME, owner.MIDNAME, owner.LASTNAME);
                        tbBookingOwner.Text = NB_OwnerName;
                    }
                    else
                    {
                        NB_GID_OID = App.LoggedUser.GID;
                        NB_OID = App.LoggedUser.OID;
                        NB_OwnerName = App.LoggedUser.FULLNAME;
                        tbBookingOwner.Text = NB_OwnerName;
                    }
                    LoadOwnerRes();
                    ShowPanel(PanelType.NewBooking);
                    break;
            }
        }

        /// <summary>
        /// Joins the four parts with single spaces, then collapses the gaps left by empty parts.
        /// Example: "", "", "", "X" gives "   X"; the first Replace leaves "  X", the second leaves
        /// " X", and Trim returns "X".
        /// </summary>
        private string ConcatOwnerName(string NamePrefix, string FirstName, string MidName, string LastName)
        {
            return (NamePrefix + " " + FirstName + " " + MidName + " " + LastName).Replace("  ", " ").Replace("  ", " ").Trim();
        }

        private void btnOwnerListBack_Click(object sender, RoutedEventArgs e)
        {
            SetSelectedOwner();
        }

        /// <summary>
        /// Hides every panel, then shows the panel and menu for PType. HideAllPanel does not touch
        /// the search grid, so only BookingDelete collapses it explicitly.
        /// </summary>
        private void ShowPanel(PanelType PType)
        {
            HideAllPanel();
            switch (PType)
            {
                case PanelType.BookingList:
                    tbBookingListHeader.Text = App.GlbStr.ListOfBookings;
                    pnlBookingList.Visibility = Visibility.Visible;
                    pnlBookingListMenu.Visibility = Visibility.Visible;
                    break;
                case PanelType.BookingDelete:
                    pnlBookingList.Visibility = Visibility.Visible;
                    pnlDeleteMenu.Visibility = Visibility.Visible;
                    tbBookingListHeader.Text = App.GlbStr.ChooseBookdel;
                    grdBookingSearch.Visibility = Visibility.Collapsed;
                    break;
                case PanelType.NewBooking:
                    pnlNewBooking.Visibility = Visibility.Visible;
                    pnlNewBookingMenu.Visibility = Visibility.Visible;
                    break;
                case PanelType.KeyList:
                    pnlKeyList.Visibility = Visibility.Visible;
                    pnlKeyListMenu.Visibility = Visibility.Visible;
                    break;
                case PanelType.OwnerList:
                    pnlOwnerList.Visibility = Visibility.Visible;
                    pnlOwnerListMenu.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void HideAllPanel()
        {
            pnlBookingList.Visibility = Visibility.Collapsed;
            pnlBookingListMenu.Visibility = Visibility.Collapsed;
            pnlDeleteMenu.Visibility = Visibility.Collapsed;
            pnlKeyList.Visibility = Visibility.Collapsed;
            pnlKeyListMenu.Visibility = Visibility.Collapsed;
            pnlNewBooking.Visibility = Visibility.Collapsed;
            pnlNewBookingMenu.Visibility = Visibility.Collapsed;
            pnlOwnerList.Visibility = Visibility.Collapsed;
            pnlOwnerListMenu.Visibility = Visibility.Collapsed;
        }

        private void lbBookings_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            // Shows the start, end, key box and owner of the selected booking in an info dialog.
            // With nothing selected nothing happens, and any exception while reading the booking
            // is shown as an error instead.
            try
            {
                object selected = lbBookings.SelectedItem;
                if (selected != null)
                {
                    GARROLIA_Booking booking = (GARROLIA_Booking)selected;
                    Dictionary<string, string> info = new Dictionary<string, string>();
                    info.Add(App.GlbStr.StartOfBooking + ": ", CU.GetShortDateTimeStr(booking.DATE_START));
                    info.Add(App.GlbStr.EndOfBooking + ": ", CU.GetShortDateTimeStr(booking.DATE_END));
                    info.Add(App.GlbStr.KeyBox + ": ", booking.GetResourceName());
                    info.Add(App.GlbStr.Owner + ": ", booking.GetUsername());
                    frmMain.GetConfirmation(info, DialogType.tOk, MessageType.tInfo);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnKeyListNone_Click(object sender, RoutedEventArgs e)
        {
            lbKeys.UnselectAll();
        }

        /// <summary>
        /// Toggles the search grid. Before showing it, the date boxes are refreshed from
        /// BListParams so they match the filter in use; an unset date shows as empty.
        /// </summary>
        private void ShowOrHideSearch()
        {
            if (grdBookingSearch.Visibility == Visibility.Collapsed)
            {
                if (BListParams.DATE_START.HasValue)
                    tbSearchDateStart.Text = CU.GetShortDateTimeStr(BListParams.DATE_START);
                else
                    tbSearchDateStart.Text = "";

                if (BListParams.DATE_END.HasValue)
                    tbSearchDateEnd.Text = CU.GetShortDateTimeStr(BListParams.DATE_END);
                else
                    tbSearchDateEnd.Text = "";

                grdBookingSearch.Visibility = Visibility.Visible;
            }
            else
            {
                grdBookingSearch.Visibility = Visibility.Collapsed;
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            ShowOrHideSearch();
        }

        private void brdSearchDateStart_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A null from GetDateNull clears the start filter, and in either case the list reloads
            // at once; the end-date handler below works the same way.
            DateTime? dateStart = frmMain.GetDateNull(BListParams.DATE_START, App.GlbStr.StartOfBooking);
            if (dateStart.HasValue)
            {
                BListParams.DATE_START = dateStart;
                tbSearchDateStart.Text = CU.GetShortDateTimeStr(dateStart);
            }
            else
            {
                BListParams.DATE_START = null;
                tbSearchDateStart.Text = "";
            }
            LoadBookings();
        }

        private void brdSearchDateEnd_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DateTime? dateEnd = frmMain.GetDateNull(BListParams.DATE_END, App.GlbStr.EndOfBooking);
            if (dateEnd.HasValue)
            {
                BListParams.DATE_END = dateEnd;
                tbSearchDateEnd.Text = CU.GetShortDateTimeStr(dateEnd);
            }
            else
            {
                BListParams.DATE_END = null;
                tbSearchDateEnd.Text = "";
            }
            LoadBookings();
        }

        private void btnDeleteKey_Click(object sender, RoutedEventArgs e)
        {
            // Delete mode switches the booking list to multiple selection with nothing selected;
            // both cancel and delete restore single selection.
            ShowPanel(PanelType.BookingDelete);
            lbBookings.SelectionMode = SelectionMode.Multiple;
            lbBookings.SelectedItems.Clear();
        }

        private void btnDeleteCancel_Click(object sender, RoutedEventArgs e)
        {
            lbBookings.SelectedItems.Clear();
            lbBookings.SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.BookingList);
        }

        private void btnDeleteSelNone_Click(object sender, RoutedEventArgs e)
        {
            lbBookings.SelectedItems.Clear();
        }

        private void btnDeleteSelAll_Click(object sender, RoutedEventArgs e)
        {
            lbBookings.SelectAll();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Non-admins may delete only their own bookings. Example: five selected, two owned by
            // others; a warning appears, the confirmation asks about 3, and only those three are
            // deleted. Admins skip the count and delete every selected booking. With no selection
            // or a No answer, the page just reloads and leaves delete mode.
            if (lbBookings.SelectedItems.Count >= 1)
            {
                int foreignCnt = 0;
                if (!App.LoggedUser.UserRights.rgtBookingAdmin)
                {
                    foreach (GARROLIA_Booking booking in lbBookings.SelectedItems)
                    {
                        // A booking counts as foreign when either part of its owner key differs
                        // from the logged-in user's GID and OID.
                        if (booking.GID_OID != App.LoggedUser.GID || booking.OID != App.LoggedUser.OID)
                            foreignCnt++;
                    }
                    if (foreignCnt > 0)
                        frmMain.GetConfirmation(App.GlbStr.CantDelOtherBook, DialogType.tOk, MessageType.tWarning);
                }

                int deleteCnt = lbBookings.SelectedItems.Count - foreignCnt;
                if (deleteCnt > 0 && frmMain.GetConfirmation(deleteCnt.ToString() + " " + App.GlbStr.Bookwilldeleted + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                {
                    foreach (GARROLIA_Booking booking in lbBookings.SelectedItems)
                    {
                        // The ownership test is repeated here, so the foreign bookings counted
                        // above are skipped rather than deleted.
                        if (App.LoggedUser.UserRights.rgtBookingAdmin)
                            booking.Delete(App.LoggedUser);
                        else if (booking.GID_OID == App.LoggedUser.GID && booking.OID == App.LoggedUser.OID)
                            booking.Delete(App.LoggedUser);
                    }
                }
            }
            LoadBookings();
            lbBookings.SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.BookingList);
        }

        private void brdSearchOwner_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the owner picker as a search filter, then loads the current owner page and
            // shows the picker.
            AktOwnerSelectFor = OwnerSelectFor.BookingSearch;
            OwnerLoadParams.PageIndex = pgrOwners.ActPage;
            OwnerLoadParams.SearchStr = pgrOwners.Filter;
            OwnerLoadParams.NeedRefresh = true;
            LoadOwners();
            ShowPanel(PanelType.OwnerList);
        }

        private void brdSearchKey_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The key picker always opens with an empty filter, so every key is loaded.
            tbKeyFilter.Text = "";
            LoadKeys();
            ShowPanel(PanelType.KeyList);
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            // A new booking draft starts now and ends one hour later. The owner shown is whichever
            // owner the draft still holds, and that owner's resources are reloaded.
            NB_DateStart = DateTime.Now;
            NB_DateEnd = DateTime.Now.AddHours(1);
            tbBookingDateStart.Text = CU.GetShortDateTimeStr(NB_DateStart);
            tbBookingDateEnd.Text = CU.GetShortDateTimeStr(NB_DateEnd);
            tbBookingOwner.Text = NB_OwnerName;
            LoadOwnerRes();
            ShowPanel(PanelType.NewBooking);
        }

        private void lbOwners_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SetSelectedOwner();
        }

        private void btnOwnerListNone_Click(object sender, RoutedEventArgs e)
        {
            lbOwners.UnselectAll();
        }

        private void brdBookingDateStart_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // GetDate returns a non-null date, which replaces the draft start; its order against
            // the end date is not checked until save.
            NB_DateStart = frmMain.GetDate(NB_DateStart, App.GlbStr.StartOfBooking);
            tbBookingDateStart.Text = CU.GetShortDateTimeStr(NB_DateStart);
        }

        private void brdBookingDateEnd_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NB_DateEnd = frmMain.GetDate(NB_DateEnd, App.GlbStr.EndOfBooking);
            tbBookingDateEnd.Text = CU.GetShortDateTimeStr(NB_DateEnd);
        }

        private void brdBookingOwner_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only booking admins may book for another owner. For everyone else the click does
            // nothing, and the owner stays the logged-in user.
            if (App.LoggedUser.UserRights.rgtBookingAdmin)
            {
                AktOwnerSelectFor = OwnerSelectFor.NewBooking;
                LoadOwners();
                ShowPanel(PanelType.OwnerList);
            }
        }

        private void KeyChecked(object sender, RoutedEventArgs e)
        {
        }

        private void btnNewBookingSave_Click(object sender, RoutedEventArgs e)
        {
            // Saves one booking per ticked resource after three checks: start is not after end, at
            // least one resource is ticked, and, unless GS.Booking_Multiple allows overlaps, no
            // existing booking is found for any ticked resource in the chosen period.
            DateTime dateStart = NB_DateStart;
            DateTime dateEnd = NB_DateEnd;

            if (dateStart > dateEnd)
            {
                frmMain.GetConfirmation(App.GlbStr.DateStartEndErro, DialogType.tOk, MessageType.tWarning);
                return;
            }

            if (!IsResourceSelected())
            {
                frmMain.GetConfirmation(App.GlbStr.SelectResource, DialogType.tOk, MessageType.tWarning);
                return;
            }

            if (!GS.Booking_Multiple)
            {
                List<GARROLIA_Booking> conflicts = new List<GARROLIA_Booking>();
                foreach (GARROLIA_Resource key in (IEnumerable)lbBookingKeys.Items)
                {
                    if (!key.Selected)
                        continue;

                    // Queries bookings for this key's GID and RID with the draft's start and end.
                    // Any booking found whose GID and BID do not both equal NB_GID_BID and NB_BID
                    // is a conflict.
                    foreach (GARROLIA_Booking booking in GARROLIA_Booking.GetList(1000, 1, key.GID, key.RID, null, null, dateStart, dateEnd, null, "A").Bookings)
                    {
                        if (booking.GID != NB_GID_BID || booking.BID != NB_BID)
                            conflicts.Add(booking);
                    }
                }

                if (conflicts.Count > 0)
                {
                    // All conflicts are listed in one warning, one line each with period, key and
                    // owner, and nothing is saved.
                    string msg = App.GlbStr.MultiBookNotAllo + LBR + LBR;
                    foreach (GARROLIA_Booking booking in conflicts)
                    {
                        msg = msg + CU.GetShortDateTimeStr(booking.DATE_START) + " - " + CU.GetShortDateTimeStr(booking.DATE_END) + "  " + booking.GetResourceName() + "  " + booking.GetUsername() + LBR;
                    }
                    frmMain.GetConfirmation(msg, DialogType.tOk, MessageType.tWarning);
                    return;
                }
            }

            // Each ticked resource gets its own booking with the same owner and period, and each
            // is saved separately as the logged-in user.
            foreach (GARROLIA_Resource key in (IEnumerable)lbBookingKeys.Items)
            {
                if (!key.Selected)
                    continue;

                GARROLIA_Booking newBooking = GARROLIA_Booking.CreateNew();
                newBooking.Set(NB_GID_BID, NB_BID, key.GID, key.RID, NB_GID_OID, NB_OID, dateStart, dateEnd, "BOOK", "A");
                newBooking.Save(App.LoggedUser);
            }

            LoadBookings();
            ShowPanel(PanelType.BookingList);
        }

        private bool IsResourceSelected()
        {
            // Returns true if any item in lbBookingKeys is ticked; an empty list gives false.
            // Every item is expected to be a GARROLIA_Resource.
            bool selected = false;
            foreach (object item in (IEnumerable)lbBookingKeys.Items)
            {
                if (((GARROLIA_Resource)item).Selected)
                    selected = true;
            }
            return selected;
        }

        private void LoadOwners()
        {
            // Shows the refresh indicator, copies the pager state into OwnerLoadParams and raises
            // NeedRefresh. A running worker is not restarted, because its DoWork loop or completed
            // handler sees NeedRefresh and fetches again with the new values.
            dplOwnersRefresh.Visibility = Visibility.Visible;
            OwnerLoadParams.PageIndex = pgrOwners.ActPage;
            OwnerLoadParams.RowCnt = pgrOwners.RowCnt;
            OwnerLoadParams.SearchStr = pgrOwners.Filter;
            OwnerLoadParams.NeedRefresh = true;
            if (!bwOwnerTransfer.IsBusy)
                bwOwnerTransfer.RunWorkerAsync();
        }

        private void InitOwnerTransfer()
        {
            if (bwOwnerTransfer != null)
                return;

            bwOwnerTransfer = new BackgroundWorker();
            bwOwnerTransfer.WorkerSupportsCancellation = true;
            bwOwnerTransfer.DoWork += (s, args) =>
            {
                Thread.Sleep(10);
                // Loops while new requests arrive. NeedRefresh is cleared before each fetch, so a
                // request made during a fetch causes one more pass with the latest page and
                // filter.
                while (OwnerLoadParams.NeedRefresh)
                {
                    OwnerLoadParams.NeedRefresh = false;
                    TmpOwnerList = GARROLIA_User.GetList(OwnerLoadParams.RowCnt, OwnerLoadParams.PageIndex, null, null, OwnerLoadParams.SearchStr.Trim(), null, null, "A");
                }
            };
            bwOwnerTransfer.RunWorkerCompleted += (s, args) =>
            {
                // A request that arrived after the loop ended restarts the worker, and the
                // indicator stays visible until a run finishes without one.
                if (OwnerLoadParams.NeedRefresh)
                {
                    bwOwnerTransfer.RunWorkerAsync();
                    return;
                }
                if (args.Error != null)
                {
                    dplOwnersRefresh.Visibility = Visibility.Collapsed;
                    frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                // Each row carries TOTALROWCNT, the total number of matching owners, so the first
                // row sets the pager's total; an empty page gives zero.
                if (TmpOwnerList.Count > 0)
                    pgrOwners.TotalRowCnt = TmpOwnerList[0].TOTALROWCNT.Value;
                else
                    pgrOwners.TotalRowCnt = 0;

                OwnerList.RefreshList(TmpOwnerList);
                dplOwnersRefresh.Visibility = Visibility.Collapsed;
            };
        }
    }
}
