/*
 * Shows the logged-in user's keys and boxes as a paged, filterable list, lets them choose some,
 * and then sends them to the next step of the pickup flow. A BackgroundWorker copies one page of
 * LoggedAC.KeyBoxList, either directly or through FilteredIndexes, into ShowKeyBoxList by
 * marshalling each change to the UI thread. The pager's events drive SetFilter, which shares the
 * ShowParams page index and NeedRefresh flag with that worker. An inactivity countdown in the view
 * model's LogoutCnt is decremented by frmMain's one-second event, reset by mouse input and
 * dialogs, and paused at zero during filtering and lockup. Page_Loaded must create the worker
 * before ShowKeys or SetFilter start it, and Page_Unloaded detaches every handler Page_Loaded
 * attached.
 */
using EVLELOR;
using EVLELOR.Common;
using GARROLIA_Term.Controls;
using GARROLIA_Term.ViewModels.Pages.Login;
using static GalveLor.TraceLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace GARROLIA_Term.Pages.Login
{
    /// <summary>
    /// Interaction logic for pageSelectKeyBox.xaml
    /// </summary>
    public partial class pageSelectKeyBox : Page
    {
        /// <summary>
        /// View model taken from the XAML DataContext; nearly every handler reads LogoutCnt through
        /// it, so the XAML must supply a SelectKeyBoxViewModel or those handlers throw
        /// NullReferenceException.
        /// </summary>
        private readonly SelectKeyBoxViewModel dataContext;
        /// <summary>
        /// Line break used to join the parts of the multi-line texts shown in confirmation dialogs.
        /// </summary>
        string LBR = Environment.NewLine;

        public pageSelectKeyBox()
        {
            InitializeComponent();
            // Must follow InitializeComponent because the XAML sets DataContext; the 'as' cast
            // yields null for any other type instead of throwing here.
            dataContext = this.DataContext as SelectKeyBoxViewModel;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Raised for as long as the page is loaded and cleared again in Page_Unloaded.
            App.IsSelectKeyBoxViewActive = true;
            ShowInfos();
            EnableButtons();
            // Must run before ShowKeys, which may call bwKeyTransfer.RunWorkerAsync; calling it
            // while bwKeyTransfer is still null would throw.
            InitKeyBoxListTransfer();
            ShowKeys();

            // Pager starts on page 1 with GS.Max_Show_KeyCnt rows per page, the same page size the
            // worker uses to slice the list, so the pager's page count and the rows shown agree.
            pgrKeySelector.RowCnt = GS.Max_Show_KeyCnt;
            pgrKeySelector.ActPage = 1;
            pgrKeySelector.ItemsName = App.GlbStr.Keys;
           
            // The options go in as ISelectable items with single selection, because SetFilter
            // reads exactly one selected option and casts its Value to LoginFilterOption.
            var LoginFilter = frmMain.GetLoginFilterOptions();
            pgrKeySelector.FilterOptionList = LoginFilter.Cast<ISelectable>().ToList();
            pgrKeySelector.FilterOptionSelectMode = ItemSelectionMode.One;
            
            // The countdown is filled before the timer handler is attached, so the first tick
            // decrements a full value rather than a stale one.
            ResetLogoutCounter();
            // Each subscription here is removed in Page_Unloaded; otherwise the events would keep
            // calling this page's handlers, and its auto-logout, after the page has left the
            // frame.
            frmMain._OnTimerOneSecEvent += OnTimerOneSecEvent;
            frmMain.OnVEHICLE_LOG_Changed += FrmMain_OnVEHICLE_LOG_Changed;
            pgrKeySelector.OnPagerChanged += pgrKeySelector_OnPagerChanged;
            pgrKeySelector.FilterAutoLogoutTime = GS.OperLogoutTime;
            pgrKeySelector.AutoHide = true;
            pgrKeySelector.OnFilterBegin += PgrKeySelector_OnFilterBegin;
            pgrKeySelector.OnFilterEnd += PgrKeySelector_OnFilterEnd;

            // Builds FilteredIndexes from the pager's current filter text and option and schedules
            // a page refresh; if ShowKeys already started the worker, only NeedRefresh is set and
            // the running loop repaints.
            SetFilter(true);
        }

        private void FrmMain_OnVEHICLE_LOG_Changed()
        {
            // A vehicle log change counts as user activity; incomplete vehicle logs are reloaded
            // only when frmMain.License.btFleetMgmt is true, and not at all when no user is logged
            // in.
            ResetLogoutCounter();
            if (frmMain.License.btFleetMgmt)
            {
                App.LoggedUser?.LoadInCompleteVehicleLogs();
            }
        }

        /// <summary>
        /// After Filtering - Counter restart
        /// </summary>
        private void PgrKeySelector_OnFilterEnd()
        {
            // Restarts the countdown that PgrKeySelector_OnFilterBegin paused, so the full timeout
            // is available again after the filter closes.
            ResetLogoutCounter();
        }

        /// <summary>
        /// Before Filtering - Don't destoy Filter by Logout!
        /// </summary>
        private void PgrKeySelector_OnFilterBegin()
        {
            // Zero pauses the countdown, because OnTimerOneSecEvent only decrements positive
            // values; it stays paused until PgrKeySelector_OnFilterEnd or any later reset.
            dataContext.LogoutCnt = 0;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Mirrors Page_Loaded: the flag and all five handlers attached there are undone here,
            // in any order, since none depend on each other.
            App.IsSelectKeyBoxViewActive = false;
            // remove event handler
            frmMain._OnTimerOneSecEvent -= OnTimerOneSecEvent;
            frmMain.OnVEHICLE_LOG_Changed -= FrmMain_OnVEHICLE_LOG_Changed;
            pgrKeySelector.OnPagerChanged -= pgrKeySelector_OnPagerChanged;
            pgrKeySelector.OnFilterBegin -= PgrKeySelector_OnFilterBegin;
            pgrKeySelector.OnFilterEnd -= PgrKeySelector_OnFilterEnd;
        }

        /// <summary>
        /// Preview (tunnelling) events reach the page before any child control can handle them, so
        /// every click anywhere on the page restarts the countdown.
        /// </summary>
        private void Page_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            ResetLogoutCounter();
        }

        /// <summary>
        /// Any mouse movement over the page counts as activity as well.
        /// </summary>
        private void Page_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            ResetLogoutCounter();
        }

        /// <summary>
        /// Runs once per second; a positive count is decremented and logout happens on the tick
        /// that reaches zero, e.g. LogoutCnt 3 gives 2, 1, then 0 and App.Logout. A count already
        /// at zero is left alone, which is how pausing works and why logout fires only once.
        /// </summary>
        private void OnTimerOneSecEvent()
        {
            // auto logout
            if (dataContext.LogoutCnt > 0)
            {
                dataContext.LogoutCnt--;
                if (dataContext.LogoutCnt == 0)
                    App.Logout();
            }
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Marks every resource of the logged account as selected at once.
            App.LoggedUser.LoggedAC.SelectAllKeyBox(true);
        }

        private void btnUnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            App.LoggedUser.LoggedAC.UnSelectAllKeyBox();
        }

        private void btnKeyCancel_Click(object sender, RoutedEventArgs e)
        {
            // The worker is stopped first so it no longer reads LoggedUser's lists or fills
            // ShowKeyBoxList while logout proceeds.
            StopKeytransfer();
            App.Logout();
        }

        private void btnKeyenter_Click(object sender, RoutedEventArgs e)
        {
            // Stops the list worker before the selection is read and changed below.
            StopKeytransfer();

            // A limit of zero or less skips the whole pickup-limit check, so every selected key
            // stays selected.
            if (App.LoggedUser.MAX_PCK_UP_KEY_CNT > 0)
            {
                // Remaining allowance, e.g. limit 3 with 1 key already picked up gives 2; it can
                // be zero or negative when the user is at or over the limit.
                int KeyAllowedToPickUp = App.LoggedUser.MAX_PCK_UP_KEY_CNT - App.LoggedUser.PickedUpKeyCnt;
                int SelectedKeyCnt = App.LoggedUser.LoggedAC.GetSelectedKeyCnt();
                int SelectedBoxCnt = App.LoggedUser.LoggedAC.GetSelectedBoxCnt();

                // Only keys are selected and none may be taken: the user is told and everything is
                // deselected, so OpenSelectedKeysBoxes then finds no selection and logs out.
                if (KeyAllowedToPickUp <= 0 && SelectedKeyCnt > 0 && SelectedBoxCnt == 0)
                {
                    frmMain.GetConfirmation(App.GlbStr.CantPickKeyUntRe, DialogType.tOk, MessageType.tInfo, GS.OperLogoutTime - 1);
                    App.LoggedUser.LoggedAC.UnSelectAllKeyBox();
                }
                else
                {
                    // Otherwise the first KeyAllowedToPickUp selected keys, in KeyBoxList order,
                    // stay selected and later ones are deselected; with allowance 2 and keys A, B,
                    // C selected, C is dropped. Boxes are never deselected, and an allowance of
                    // zero or less drops every key while keeping selected boxes.
                    int skipcnt = KeyAllowedToPickUp;
                    foreach (GARROLIA_Resource res in App.LoggedUser.LoggedAC.KeyBoxList)
                    {
                        if (res.Selected && res.TYPE == GARROLIA_Resource_Type.Key)
                        {
                            if (skipcnt > 0)
                            {
                                skipcnt--;
                            }
                            else
                            {
                                res.Selected = false;
                            }
                        }
                    }
                }
            }

            // Pickup is recorded only when at least one key is still selected; the
            // null-conditionals make a missing user or account compare as false. The list passed
            // includes selected boxes too.
            if (App.LoggedUser?.LoggedAC?.GetSelectedKeyCnt() > 0)
            {
                // Passes every resource still selected after the limit trimming above.
                dataContext.KeyPickUp(App.LoggedUser.LoggedAC.KeyBoxList.Where(res => res.Selected).ToList());
            }

            // Chooses the next frame, or logs out when nothing is selected.
            OpenSelectedKeysBoxes();
        }

        private void OpenSelectedKeysBoxes()
        {
            // A missing user or account counts as zero selected resources and ends the session.
            int selectedResourceCount = App.LoggedUser?.LoggedAC?.GetSelectedResourceCnt() ?? 0;
            if (selectedResourceCount == 0)
            {
                App.Logout();
                return;
            }

            // A licence found expired now is handled through CheckLicenceExpiredAndWait before any
            // frame change.
            if (frmMain.CheckLicenceExpiredNow())
            {
                frmMain.CheckLicenceExpiredAndWait();
            }

            // Routing order matters: a single value-storage resource goes straight to its own
            // frame, then an enabled alcohol sensor, then a selected double-identification
            // resource, and only otherwise the box status frame. With the sensor enabled, double
            // authentication is never chosen here.
            if (selectedResourceCount == 1 && App.LoggedUser.LoggedAC.GetSelectedResourceList()[0].IsValueStorage)
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.OpenValueStorage);
            }
            else if (GS.Alc_Sensor_Enabled)
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.AlcoholTest);
            }
            else if (App.LoggedUser.LoggedAC.IsDoubleIdentResourceSelected())
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.DoubleAuthentication);
            }
            else
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.OpenSelKeyBoxStatus);
            }
        }

        private void ScrollViewer_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Right mouse button presses inside the ScrollViewer are marked handled so they go no
            // further.
            e.Handled = true;
        }

        /// <summary>
        /// Booking
        /// </summary>
        private void btnBooking_Click(object sender, RoutedEventArgs e)
        {
            // The worker is stopped before leaving, as with every frame change this page starts
            // itself.
            StopKeytransfer();
            frmMain.ChangeFrameSrc(GARROLIAFrame.Booking);
        }

        private void btnMenu_Click(object sender, RoutedEventArgs e)
        {
            StopKeytransfer();
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        private void EnableButtons()
        {
            // Booking button: shown when booking is enabled and either not restricted to booking
            // admins or the user has rgtBookingAdmin.
            bool btnBookingVisible = false;
            if (GS.Booking_Enabled)
            {
                if (GS.Booking_Only_BookingAdmin)
                {
                    if (App.LoggedUser.UserRights.rgtBookingAdmin) btnBookingVisible = true;
                }
                else
                {
                    btnBookingVisible = true;
                }
            }
            btnBooking.Visibility = frmMain.BoolToVisibility(btnBookingVisible);

            // Lockup button: shown when lockup is enabled and either editing is open to everyone
            // or the user is in the TERMINAL_ADMIN group.
            bool btnLockupEnabled = false;
            if (GS.Lockup_Enabled)
            {
                if(GS.Lockup_Edit_Only_Admin)
                {
                    if (App.LoggedUser.UserRights.IsInGroup("TERMINAL_ADMIN"))
                        btnLockupEnabled = true;
                }
                else
                {
                    btnLockupEnabled = true;
                }
            }
            btnLockup.Visibility = frmMain.BoolToVisibility(btnLockupEnabled);

            // Resource group button: shown only when the logged account has at least one resource
            // group.
            bool btnResGroupVisible = false;
            if (App.LoggedUser.LoggedAC.ResourceGroups.Count > 0)
                btnResGroupVisible = true;
            btnResGroups.Visibility = frmMain.BoolToVisibility(btnResGroupVisible);


            // The options button appears only if at least one of the three option buttons above is
            // shown; the bools are combined with |, which on bools gives the same result as ||.
            btnOptions.Visibility = frmMain.BoolToVisibilityHidden(btnBookingVisible | btnLockupEnabled | btnResGroupVisible);

            // The menu button stays visible but is disabled without R_Terminal_Login.
            if (App.LoggedUser.UserRights.R_Terminal_Login)
                btnMenu.IsEnabled = true;
            else
                btnMenu.IsEnabled = false;
        }

        private void ShowInfos()
        {
            // Puts the logged user's full name into the label that btnOptions_Click swaps with the
            // options panel.
            lblLoggedUser.Content = App.LoggedUser.FULLNAME;
        }

        /// <summary>
        /// Bound to lbKeySelector; holds only the current page of resources. The worker changes it
        /// only through Dispatcher.Invoke, so every change happens on the UI thread.
        /// </summary>
        private ObservableCollection<GARROLIA_Resource> ShowKeyBoxList = new ObservableCollection<GARROLIA_Resource>();
        /// <summary>
        /// Show all GARROLIA_Resources of the Logged User
        /// </summary>
        private void ShowKeys()
        {
            // An empty KeyBoxList shows nothing; a single resource is added directly without the
            // worker; more than one resets the pager and lets the worker fill page 1.
            lbKeySelector.DataContext = ShowKeyBoxList;

            if (App.LoggedUser.LoggedAC.KeyBoxList.Count > 0)
            {
                if (App.LoggedUser.LoggedAC.KeyBoxList.Count == 1)
                {
                    ShowKeyBoxList.Add(App.LoggedUser.LoggedAC.KeyBoxList[0]);
                }
                else
                {
                    pgrKeySelector.ActPage = 1;
                    pgrKeySelector.RowCnt = GS.Max_Show_KeyCnt;
                    pgrKeySelector.TotalRowCnt = App.LoggedUser.LoggedAC.KeyBoxList.Count;

                    ShowParams.NeedRefresh = true;
                    ShowParams.PageIndex = pgrKeySelector.ActPage;
                    // The worker reads ShowParams, so PageIndex and NeedRefresh are set before it
                    // starts.
                    bwKeyTransfer.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Testing inactivity
        /// </summary>
        private void ResetLogoutCounter()
        {
            // If key description view is active, then we have more time for reading the details
            if (dataContext.IsKeyDescriptionActive)
                dataContext.LogoutCnt = GS.KeyDescriptionTime;
            else
                dataContext.LogoutCnt = GS.OperLogoutTime;
        }

        /// <summary>
        /// Check GARROLIA_Resources
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Vetoes a selection by setting IsChecked back to false and explains why in a dialog.
            // Clearing IsChecked raises Unchecked rather than Checked, so this handler does not
            // run again for it. Any exception not caught inside a case ends up in the error dialog
            // at the bottom.
            try
            {
                if (sender == null) return;

                ResetLogoutCounter();

                var chkbox = (CheckBox)sender;
                // The checkbox's DataContext is expected to be the resource item of that row; any
                // other type throws InvalidCastException, which the outer catch shows as an error.
                var res = (GARROLIA_Resource)chkbox.DataContext;
                

                // InStock values without a case here leave the checkbox checked.
                switch (res.InStock)
                {
                    case GARROLIA_InStock.No:
                        // Not in stock: never selectable; the dialog then tells who currently
                        // holds it, if that can be found.
                        chkbox.IsChecked = false;
                        //show pickedup by
                        try
                        {
                            if (res.IsFixedKey())
                                res.ShowFixPosition();

                            Debug("P_TRM_GET_ACT_OWNER_FOR_RESOURCE");
                            // Both a null result and a non-positive OID lead to the same "state
                            // unknown" message.
                            var ownerParams = DAL.P_TRM_GET_ACT_OWNER_FOR_RESOURCE(res.GID, res.RID);
                            if (ownerParams != null)
                            {
                                // nincs aki felvenné
                                if (ownerParams.OID <= 0)
                                {
                                    ShowKeyState(res.NAME + App.GlbStr.Keystateunknown); // State unknown
                                }
                                else
                                {
                                    GARROLIA_User user = GARROLIA_User.GetUser(ownerParams.GID_OID, ownerParams.OID);
                                   
                                    // ToLocalTime treats a DateTime of Unspecified kind as UTC, so
                                    // the stored time is assumed to be UTC.
                                    DateTime dt = ownerParams.MOD_DATE.ToLocalTime();
                                    string usrName = res.NAME + " " + App.GlbStr.Pickedup + "." + LBR;
                                    // Name and contact details are added only when the owner can
                                    // be loaded; the resource name and date lines appear either
                                    // way.
                                    if (user != null) usrName += frmMain.GetNameAndContactInfo(user);
                                    usrName += App.GlbStr.Date + ": " + CU.GetShortDateTimeStr(dt);
                                    ShowKeyState(usrName);
                                }
                            }
                            else
                            {
                                ShowKeyState(res.NAME + App.GlbStr.Keystateunknown);
                            }
                        }
                        catch(Exception ex)
                        {
                            Log.Error("EXCEPTION! (CheckBox_Checked): " + ex.Message);
                        }
                      
                        break;
                    // In stock: the booking, lockup and time-restriction checks below run one
                    // after another and are independent, so a single click can produce several
                    // dialogs and uncheck the box more than once.
                    case GARROLIA_InStock.Yes:
                        
                        // check booking request
                        if (GS.Booking_Enabled && GS.Key_Pickup_Only_With_Booking)
                        {
                            if (!res.Booked)
                            {
                                chkbox.IsChecked = false;

                                string KeystateMsg = "";

                                if (res.TYPE == GARROLIA_Resource_Type.Key)
                                    KeystateMsg += App.GlbStr.YouNoValBookKey + LBR + App.GlbStr.Key + ": " + res.NAME;
                                else
                                    KeystateMsg += App.GlbStr.YouNoValBookBox + LBR + App.GlbStr.Box + ": " + res.NAME;

                                int? gid = res.GID;
                                int? rid = res.RID;
                                int? oid = App.LoggedUser.GID;
                                int? oid_oid = App.LoggedUser.OID;
                                DateTime? dstart = DateTime.Now;
                                DateTime? dend = null;
                                var bookList = DAL.P_TBL_BOOKING_GETALL_BY_PARAMS(gid, rid,
                                                                                  oid, oid_oid,
                                                                                  dstart, dend,
                                                                                  "BOOK", "A");
                                // Without a matching booking the message ends after the resource
                                // name.
                                if (bookList.Count > 0)
                                {
                                    var fb = bookList[0]; // első sort vesszük
                                    KeystateMsg += LBR + LBR + App.GlbStr.YourNextBooking + ":" + LBR;
                                    KeystateMsg += App.GlbStr.StartOfBooking + ": " + CU.GetShortDateTimeStr(fb.DATE_START) + LBR;
                                    KeystateMsg += "  " + App.GlbStr.EndOfBooking + ": " + CU.GetShortDateTimeStr(fb.DATE_END);
                                }

                                ShowKeyState(KeystateMsg);
                            }
                        }
                        else
                        {
                            //check booking request -> akkor fog kimenni, ha a mienk
                            if (res.Booked && !res.BookedForCurrentUser)
                            {
                                // Booked for someone else: refused, and the dialog lists the first
                                // booking row in effect now, with its owner's details when that
                                // user can be loaded.
                                chkbox.IsChecked = false;

                                string KeystateMsg = "";
                                // Label-to-value pairs shown by the second ShowKeyState overload;
                                // Dictionary.Add throws on a repeated label, and the outer catch
                                // turns that into an error dialog.
                                Dictionary<string, string> KeystateData = new Dictionary<string, string>();


                                if (res.TYPE == GARROLIA_Resource_Type.Key)
                                    KeystateMsg += App.GlbStr.ThisKeyBooked;
                                else
                                    KeystateMsg += App.GlbStr.ThisBoxBooked;

                                Debug("MainDAL.P_TRM_BOOKING_GETALL_BY_TS");
                                var bookingRow = DAL.P_TRM_BOOKING_GETALL_BY_TS(null, null, res.GID, res.RID, DateTime.Now,
                                                                                   "BOOK", "A").FirstOrDefault();
                                if (bookingRow != null)
                                {
                                    GARROLIA_User bookingUser = GARROLIA_User.GetUser(bookingRow.GID_OID, bookingRow.OID);
                                    if (bookingUser != null)
                                    {
                                        foreach (var item in frmMain.GetNameAndContactInfoDict(bookingUser))
                                        {
                                            KeystateData.Add(item.Key, item.Value);
                                        }
                                    }
                                    //Ido
                                    KeystateData.Add(App.GlbStr.StartOfBooking + ": ", CU.GetShortDateTimeStr(bookingRow.DATE_START));
                                    KeystateData.Add(App.GlbStr.EndOfBooking + ": ", CU.GetShortDateTimeStr(bookingRow.DATE_END));
                                }

                                ShowKeyState(KeystateMsg, KeystateData);
                            }


                            // A booking alert only warns: the checkbox stays checked, and for keys
                            // the booking start is shown as the time by which to return the key.
                            if (res.BookingAlert)
                            {
                                string KeystateMsg = App.GlbStr.UpcomingBooking;

                                Dictionary<string, string> KeystateData = new Dictionary<string, string>();

                                if (res.TYPE == GARROLIA_Resource_Type.Key
                                    && res.BookingStart != null)
                                {
                                    KeystateData.Add(App.GlbStr.PlsReturnKeyUnti + ": ", CU.GetShortDateTimeStr(res.BookingStart));
                                }

                                GARROLIA_User bookingUser = GARROLIA_User.GetUser(res.Booked_For_GID_OID, res.Booked_For_OID);
                                if (bookingUser != null)
                                {
                                    foreach(var item in frmMain.GetNameAndContactInfoDict(bookingUser))
                                    {
                                        KeystateData.Add(item.Key, item.Value);
                                    };
                                }
                                // Booking start and end are added only when set, so a partial
                                // booking shows just the known times.
                                if (res.BookingStart != null)
                                    KeystateData.Add(App.GlbStr.StartOfBooking + ": ", CU.GetShortDateTimeStr(res.BookingStart));
                                if (res.BookingEnd != null)
                                    KeystateData.Add(App.GlbStr.EndOfBooking + ": ", CU.GetShortDateTimeStr(res.BookingEnd));

                                ShowKeyState(KeystateMsg, KeystateData);
                            }
                        }

                        // Lockup
                        if (res.LockedUp)
                        {
                            // A locked-up resource is refused whatever the booking checks above
                            // decided; the lock's owner and period come from the first lock row in
                            // effect now.
                            chkbox.IsChecked = false;

                            string KeystateMsg = "";
                            if (res.TYPE == GARROLIA_Resource_Type.Key) KeystateMsg += App.GlbStr.ThisKeyLocked + LBR;
                            else KeystateMsg += App.GlbStr.ThisBoxLocked + LBR;

                            Debug("MainDAL.P_TRM_BOOKING_GETALL_BY_TS");
                            var bookingRow = DAL.P_TRM_BOOKING_GETALL_BY_TS(null, null, res.GID, res.RID, DateTime.Now,
                                                                               "LOCK", "A").FirstOrDefault();
                            if (bookingRow != null)
                            {
                                GARROLIA_User kUser = GARROLIA_User.GetUser(bookingRow.GID_OID, bookingRow.OID);
                                if (kUser != null)
                                {
                                    KeystateMsg += frmMain.GetNameAndContactInfo(kUser);
                                }
                                KeystateMsg += App.GlbStr.StartOfLockup + ": " + CU.GetShortDateTimeStr(bookingRow.DATE_START) + LBR;
                                KeystateMsg += App.GlbStr.EndOfLockup + ": " + CU.GetShortDateTimeStr(bookingRow.DATE_END);

                            }

                            ShowKeyState(KeystateMsg);
                        }

                        // Time Restriction
                        if (res.TRestAction > 0)
                        {
                            // Any positive TRestAction refuses the pickup and names the time
                            // restriction.
                            chkbox.IsChecked = false;

                            string KeystateMsg = App.GlbStr.CantUpkeyTRest + LBR +
                                                 App.GlbStr.TimeRestriction + ": " + res.TRestName;

                            ShowKeyState(KeystateMsg);
                        }

                        break;
                    case GARROLIA_InStock.OtherCabinet:
                        // Stored in a different cabinet: refused, naming that cabinet's alias from
                        // A_GID.
                        chkbox.IsChecked = false;
                        ShowKeyState(App.GlbStr.Key + ": " + res.NAME + " " + App.GlbStr.In_ + " " + App.GlbStr.Cabinet + ": " + GARROLIA_Util.GetAliasName(res.A_GID, false));
                        break;
                    case GARROLIA_InStock.DropSafe:
                        // In the drop safe: refused with an explanatory message.
                        chkbox.IsChecked = false;
                        ShowKeyState(App.GlbStr.KeyInDropsafe + LBR + App.GlbStr.Key + ": " + res.NAME);
                        break;
                    case GARROLIA_InStock.KeyInBox:
                        // A box holding a key cannot be taken itself; A_DATA is looked up as an
                        // RFID among the account's resources to name that key.
                        chkbox.IsChecked = false;

                        // A null result means the key is not among the resources this account may
                        // use, so a no-permission message is shown instead.
                        GARROLIA_Resource BoxKey = App.LoggedUser.LoggedAC.GetResourceByRFID(res.A_DATA);
                        if (BoxKey != null)
                        {
                            ShowKeyState(App.GlbStr.ThisBoxContKey + LBR + App.GlbStr.Key + ": " + BoxKey.NAME + LBR + App.GlbStr.SelThatForPickup);
                        }
                        else
                        {
                            // no permission
                            ShowKeyState(App.GlbStr.BoxContKeyNoPerm);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any uncaught failure in the checks is shown as an error dialog; the checkbox
                // keeps whatever state it had reached.
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void Debug(string Msg)
        {
            // Writes the message to the trace log at debug level.
            Log.Debug(Msg);
        }

        private void ShowKeyState(string Msg)
        {
            // The countdown is restarted before the dialog opens; GS.OperLogoutTime - 1 is passed
            // as the dialog's last argument.
            ResetLogoutCounter();
            frmMain.GetConfirmation(Msg, DialogType.tOk, MessageType.tInfo, GS.OperLogoutTime - 1);
        }

        /// <summary>
        /// Ilyen a Booking megjelenítés
        /// Data: név, idő1, idő2
        /// 
        /// Keynyomás csak esetén
        /// Ha a kulcs:
        /// Bookingban van (idő1-től idő2-ig),
        /// Lockupban van (idő1-től idő2-ig) ==van lockup
        /// TimeRestrictionben van ==van time restriction (+Data: név)
        /// </summary>
        /// <param name="Msg"></param>
        /// <param name="Data"></param>
        private void ShowKeyState(string Msg, Dictionary<string, string> Data)
        {
            ResetLogoutCounter();
            // Same as the single-message overload, but passes the label-to-value pairs to the
            // dialog as well.
            frmMain.GetConfirmation(Msg, Data, DialogType.tOk, MessageType.tInfo, GS.OperLogoutTime - 1);
        }

        /// <summary>
        /// Requests cancellation and then waits for the worker to finish, for up to 500 rounds of a
        /// dispatcher pump plus a 1 ms sleep. Returns immediately when the worker is idle, and also
        /// gives up when the limit is reached.
        /// </summary>
        private void StopKeytransfer()
        {
            if (bwKeyTransfer.IsBusy)
            {
                bwKeyTransfer.CancelAsync();
                for (int i = 0; bwKeyTransfer.IsBusy && i < 500; i++)
                {
                    // The worker blocks in Dispatcher.Invoke at Normal priority, so a UI thread
                    // that only slept would deadlock with it; invoking an empty action at
                    // Background priority first runs those queued Normal-priority calls, letting
                    // the worker reach its cancellation check.
                    var dispacher = Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => { }));
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Options menu
        /// </summary>
        private void btnOptions_Click(object sender, RoutedEventArgs e)
        {
            // The options panel and the user name label share the same place, so one is always
            // collapsed while the other is shown.
            if (pnlOptions.Visibility == Visibility.Collapsed)
            {
                lblLoggedUser.Visibility = Visibility.Collapsed;
                pnlOptions.Visibility = Visibility.Visible;
            }
            else
            {
                pnlOptions.Visibility = Visibility.Collapsed;
                lblLoggedUser.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// lockup
        /// </summary>
        private void btnLockup_Click(object sender, RoutedEventArgs e)
        {
            // The final ResetLogoutCounter restarts the countdown whether the lockup is confirmed,
            // cancelled or refused.
            dataContext.LogoutCnt = 0; // don't destroy lockup with logout

            if (App.LoggedUser.LoggedAC.GetSelectedResourceCnt() > 0)
            {

                int minutes = GS.Lockup_Def_Time;
                // Asks for a duration, starting from GS.Lockup_Def_Time, within GS.Lockup_Min_Time
                // to GS.Lockup_Max_Time in steps of GS.Lockup_Time_Step; nothing happens unless
                // the dialog returns tOk.
                if (frmMain.GetTimeInMinute(App.GlbStr.SetLockupDuratio, ref minutes, GS.Lockup_Min_Time, GS.Lockup_Max_Time, GS.Lockup_Time_Step) == MyDialogResult.tOk)
                {
                    // lockup selected items
                    var SelRes = App.LoggedUser.LoggedAC.GetSelectedResourceList();

                    string conf = App.GlbStr.WantToSetLockup + LBR;
                    // Up to 9 resources are listed by name, otherwise only their count is given.
                    // Trim then Trim(',') removes the trailing separator: "A, B, " becomes "A, B,"
                    // and then "A, B".
                    if (SelRes.Count < 10)
                    {
                        // enough place for details
                        string list = App.GlbStr.KeyBox + ": ";
                        foreach (var res in SelRes)
                            list += res.NAME + ", ";
                        conf += list.Trim().Trim(',') + LBR;
                    }
                    else
                        conf += App.GlbStr.KeyBox + ": " + SelRes.Count.ToString() + " " + App.GlbStr.KeyBox + LBR;

                    conf += App.GlbStr.Duration + ": " + frmMain.MinutesToTimeStr(minutes);

                    // Lockups are created only after a Yes confirmation.
                    if (frmMain.GetConfirmation(conf, DialogType.tYesNo, MessageType.tInfo) == MyDialogResult.tYes)
                        SetLockUpOnSelectedItems(minutes, SelRes);
                }

            }
            else
            {
                frmMain.GetConfirmation(App.GlbStr.SelectResource, DialogType.tOk, MessageType.tInfo, GS.OperLogoutTime);
            }
            ResetLogoutCounter();
        }

        /// <summary>
        /// Creates one lock booking per resource from now until now plus the chosen minutes, e.g.
        /// 30 minutes ends the lock 30 minutes from now. Each lockup is recorded under the logged
        /// user's GID and OID.
        /// </summary>
        private void SetLockUpOnSelectedItems(int LockUpMinutes, List<GARROLIA_Resource> SelectedResources)
        {
            // lockup val legyen, akkor is, ha a GID és BID #-1, mert így látható lesz statusban
            // This is needed, if someone is wish to lockup resource from terminal, then he will be the only one, who can lockup it until the lockup time comes
            // Also this will be showed in Booking Status Window

            DateTime dstart = DateTime.Now;
            DateTime dend = DateTime.Now.AddMinutes(LockUpMinutes);

            foreach (var res in SelectedResources)
            {
                // Defaults used when no existing lock booking is found for the resource.
                int parm_gid = GS.SYSGID;
                int parm_bid = -1;

                //' check if param booking exists
                var fb = DAL.P_TBL_BOOKING_GETALL_BY_PARAMS(res.GID, res.RID, null, null, null, null, "LOCK", "A").FirstOrDefault();
                // When a lock booking already exists, the new one takes its GID and BID instead of
                // the defaults.
                if (fb != null)
                {
                    parm_gid = fb.GID;
                    parm_bid = fb.BID;
                }

                GARROLIA_Booking bk = GARROLIA_Booking.CreateNew();
                bk.Set(parm_gid, parm_bid, res.GID, res.RID, App.LoggedUser.GID,
                           App.LoggedUser.OID, dstart, dend, "LOCK", "A");
                // Each booking is saved before the next is built, so if a later save throws, the
                // resources before it are already locked.
                bk.Save(App.LoggedUser);
            }
        }

        private void btnUserVehicleLog_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserVehicleLog);
        }

        private void btnResGroups_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SelectResGroup);
        }

        #region Pager

        /// <summary>
        /// A Page információk ellenőzése, frissítése
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void pgrKeySelector_OnPagerChanged(Pager sender, PagerArgs args)
        {
            // FilterChanged false means only the page moved, so the existing FilteredIndexes are
            // reused and just the page is repainted.
            SetFilter(args.FilterChanged);
        }

        /// <summary>
        /// Filter: Sets the pager's TotalItemCnt. Filtered records will be stored in FilteredIndexes list<int>
        /// </summary>
        private void SetFilter(bool FilterChanged)
        {
            // Indexes are rebuilt only when the filter text or option changed.
            if (FilterChanged)
            {
                // The pager allows one selected filter option, and its Value carries the
                // LoginFilterOption.
                LoginFilterOption LoginFilteringBy = (LoginFilterOption)((GARROLIA_SelectOption)CU.GetSelectedItem(pgrKeySelector.FilterOptionList)).Value;
                // An empty text with the All option turns filtering off, and the worker then pages
                // through KeyBoxList itself.
                if (pgrKeySelector.Filter.Trim() == "" && LoginFilteringBy == LoginFilterOption.All)
                {
                    FilteredIndexes.Clear();
                    IsFiltered = false;
                    pgrKeySelector.TotalRowCnt = App.LoggedUser.LoggedAC.KeyBoxList.Count;
                }
                else
                {
                    //Check whether filter string contains commas
                    bool bFilterStringContainsMultiple = false;
                    // The text is upper-cased once and names are upper-cased in
                    // IsResourceMatchWithFilter, so matching ignores case. With commas, each part
                    // is a separate term and a resource matches if any one term does: "AB, CD"
                    // gives "AB" and " CD", and the spaces are trimmed later.
                    string fs = pgrKeySelector.Filter.ToUpper();
                    string[] splittedFilterString = null;
                    if (fs.Contains(","))
                    {
                        bFilterStringContainsMultiple = true;
                        splittedFilterString = fs.Split(',');
                    }

                    FilteredIndexes.Clear();
                    IsFiltered = true;
                    for (int i = 0; i < App.LoggedUser.LoggedAC.KeyBoxList.Count; i++)
                    {
                        if (bFilterStringContainsMultiple)
                        {
                            foreach (string s in splittedFilterString)
                            {
                                // break stops at the first matching term, so each index is added
                                // at most once.
                                if (IsResourceMatchWithFilter(App.LoggedUser.LoggedAC.KeyBoxList[i], s, LoginFilteringBy))
                                {
                                    FilteredIndexes.Add(i);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (IsResourceMatchWithFilter(App.LoggedUser.LoggedAC.KeyBoxList[i], fs, LoginFilteringBy))
                                FilteredIndexes.Add(i);
                        }
                    }

                    // The pager's total becomes the match count; ActPage is not changed here.
                    pgrKeySelector.TotalRowCnt = FilteredIndexes.Count;
                }
            }
            // If the worker is already running, the raised NeedRefresh makes its loop start the
            // page again; RunWorkerAsync is called only when it is idle, since it throws while
            // busy.
            ShowParams.PageIndex = pgrKeySelector.ActPage;
            ShowParams.NeedRefresh = true;
            if (!bwKeyTransfer.IsBusy) bwKeyTransfer.RunWorkerAsync();
        }

        /// <summary>
        /// Function used for string comparison in Filter function
        /// </summary>
        /// <param name="Res"></param>
        /// <param name="SearchStr"></param>
        /// <returns></returns>
        private bool IsResourceMatchWithFilter(GARROLIA_Resource Res, string SearchStr, LoginFilterOption FOption)
        {
            // An empty or blank term matches every name, so "AB," also matches everything that
            // passes the option. The option conditions are combined with the name match by AND.
            bool stringmatch = true;
            SearchStr = SearchStr.Trim();
            if (SearchStr != "")
            {
                // Containment, not prefix: "EY" matches "KEY 12".
                stringmatch = Res.NAME.ToUpper().Contains(SearchStr) ? true : false;
            }
            switch (FOption)
            {
                case LoginFilterOption.All:
                    return stringmatch;
                case LoginFilterOption.Keys:
                    return Res.TYPE == GARROLIA_Resource_Type.Key && stringmatch;
                case LoginFilterOption.Boxes:
                    return Res.TYPE == GARROLIA_Resource_Type.Box && stringmatch;
                case LoginFilterOption.CurrentCabinetResources:
                    return Res.GID == GS.SYSGID && stringmatch;
                case LoginFilterOption.CurrentCabinetKeys:
                    return Res.GID == GS.SYSGID && Res.TYPE == GARROLIA_Resource_Type.Key && stringmatch;
                case LoginFilterOption.CurrentCabinetBoxes:
                    return Res.GID == GS.SYSGID && Res.TYPE == GARROLIA_Resource_Type.Box && stringmatch;
                case LoginFilterOption.MyBookings:
                    return Res.BookedForCurrentUser && stringmatch;
                case LoginFilterOption.AvailableKeysBoxes:
                    return Res.CanPickUp && stringmatch;
                // An unrecognised option filters by name only.
                default:
                    return stringmatch;
            }
        }

        #endregion

        #region KeyTransfer

        /// <summary>
        /// Created once per page instance by InitKeyBoxListTransfer and driven by ShowKeys,
        /// SetFilter and StopKeytransfer.
        /// </summary>
        private BackgroundWorker bwKeyTransfer;
        /// <summary>
        /// Chooses whether the worker reads positions from FilteredIndexes or pages KeyBoxList
        /// directly; set only by SetFilter.
        /// </summary>
        private bool IsFiltered = false;
        /// <summary>
        /// Indexes of resources which fits to the filter
        /// </summary>
        private List<int> FilteredIndexes = new List<int>();
        /// <summary>
        /// Page index and refresh request handed from the UI thread to the worker.
        /// </summary>
        private GetListParams ShowParams = new GetListParams();

        private void InitKeyBoxListTransfer()
        {
            // The null check keeps a reloaded page from attaching a second DoWork handler to the
            // same worker.
            if (bwKeyTransfer == null)
            {
                bwKeyTransfer = new BackgroundWorker();
                bwKeyTransfer.WorkerSupportsCancellation = true;
                bwKeyTransfer.DoWork += (object s, DoWorkEventArgs args) =>
                {
                    try
                    {
                        // NeedRefresh is cleared at the start of each pass, so a request arriving
                        // during the pass runs another pass with the newest page index. Each pass
                        // first clears the shown list on the UI thread.
                        while (ShowParams.NeedRefresh)
                        {
                            ShowParams.NeedRefresh = false;
                            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() => ShowKeyBoxList.Clear()));

                            // Page 0 is treated as page 1. With GS.Max_Show_KeyCnt 10 and page 3,
                            // positions 20 to 29 are wanted; if only 25 exist, Loopto is clamped
                            // and 20 to 24 are shown.
                            int pIdx = Convert.ToInt32(ShowParams.PageIndex);
                            if (pIdx == 0) pIdx = 1;
                            int i = (pIdx - 1) * GS.Max_Show_KeyCnt;
                            int Loopto = pIdx * GS.Max_Show_KeyCnt;
                            //Check if Loopto is out of range
                            if (IsFiltered)
                            {
                                if (FilteredIndexes.Count <= Loopto) Loopto = FilteredIndexes.Count;
                                for (int j = i; j < Loopto; j++)
                                {
                                    // Checked before each item: a cancel request ends the worker,
                                    // and a new refresh request breaks out to start the page over.
                                    if (bwKeyTransfer.CancellationPending) { args.Cancel = true; return; }
                                    if (ShowParams.NeedRefresh) { break; }
                                    // Invoke is synchronous, so j still holds this iteration's
                                    // value when the lambda runs. The bound is checked again on
                                    // the UI thread because SetFilter may have cleared
                                    // FilteredIndexes in the meantime.
                                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() => { if (j < FilteredIndexes.Count) ShowKeyBoxList.Add(App.LoggedUser.LoggedAC.KeyBoxList[FilteredIndexes[j]]); }));
                                }
                            }
                            else
                            {
                                if (App.LoggedUser.LoggedAC.KeyBoxList.Count <= Loopto) Loopto = App.LoggedUser.LoggedAC.KeyBoxList.Count;
                                for (int j = i; j < Loopto; j++)
                                {
                                    if (bwKeyTransfer.CancellationPending) { args.Cancel = true; return; }
                                    if (ShowParams.NeedRefresh) { break; }
                                    // Adds one resource per Invoke, so the UI stays responsive
                                    // between items and the loop can notice cancellation or
                                    // refresh after each one.
                                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() => ShowKeyBoxList.Add(App.LoggedUser.LoggedAC.KeyBoxList[j])));
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are only logged; the worker then finishes and the list keeps
                        // whatever items were already added.
                        Log.Error("Exception bwKeyTransfer.DoWork: " + ex.Message);
                    }
                };
            }
        }

        #endregion
    }
}
