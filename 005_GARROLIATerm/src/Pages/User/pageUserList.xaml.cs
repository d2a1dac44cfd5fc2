/*
 * Shows a paged, filterable list of owners and lets the user open one for editing, create a new
 * one, delete several at once, view one owner's history, show owner details, or find an owner by
 * reading a card. LoadUsers copies the pager state into UserLoadParams and raises its NeedRefresh
 * flag. A BackgroundWorker fetches the page into TmpUserList, and its completion handler hands
 * that list to the bound UserList collection. Before moving to the edit page, the paging
 * parameters and scroll offset are stored on App. Page_Loaded reads them back, so the same page,
 * selection and scroll position are restored after the list refreshes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Threading;

using GARROLIA_Term.Controls;

using EVLELOR;
using EVLELOR.Common;
using Common = GARROLIA_Term.Common;
using EVLELOR.DataContexts;

namespace GARROLIA_Term.Pages.User
{
    public partial class pageUserList : Page
    {
        /// <summary>
        /// Selects which panel group ShowPanel makes visible; ActPanel also uses it to decide
        /// whether card reads are handled.
        /// </summary>
        private enum PanelType { UserList, Delete, History }

        /// <summary>
        /// Written by the worker thread and read by the completion handler on the UI thread; holds
        /// the most recently fetched page until it is copied into UserList.
        /// </summary>
        private List<P_WEB_OWNER_GETALLResult> TmpUserList = new List<P_WEB_OWNER_GETALLResult>();
        /// <summary>
        /// Bound to lbUserList in Page_Loaded; it is refreshed in place through RefreshList, so the
        /// binding is set only once.
        /// </summary>
        private Common.AdvObservableCollection<P_WEB_OWNER_GETALLResult> UserList = new Common.AdvObservableCollection<P_WEB_OWNER_GETALLResult>();
        
        /// <summary>
        /// Shared between LoadUsers and the worker: page index, row count, search text and the
        /// NeedRefresh flag that asks for another fetch.
        /// </summary>
        private GetListParams UserLoadParams = new GetListParams();
        private P_WEB_OWNER_GETALLResult AktUser;
        private BackgroundWorker bwUserTransfer;
        /// <summary>
        /// Set when returning from the edit page so that the first finished refresh reselects the
        /// edited owner and restores the scroll position.
        /// </summary>
        private bool SelectEditUserAfterLoad;

        /// <summary>
        /// Guards OnCardEvent against being entered again while a card lookup is still running.
        /// </summary>
        private bool CardReadEnabled = true;
        /// <summary>
        /// Starts as UserList, the first enum value, so card reads work before ShowPanel has been
        /// called.
        /// </summary>
        private PanelType ActPanel;

        List<P_WEB_HISTORYResult> LogList;

        /// <summary>
        /// Line break used when building the multi-line confirmation texts.
        /// </summary>
        string LBR = Environment.NewLine;

        public pageUserList()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Creates the worker before LoadUsers runs, because LoadUsers calls
            // bwUserTransfer.IsBusy.
            InitUserTransfer();
            lbUserList.DataContext = UserList;

            // Buttons follow the logged user's rights; EDIT governs editing and both delete
            // buttons.
            btnNew.IsEnabled = App.LoggedUser.UserRights.R_Owners_ADD;
            btnEdit.IsEnabled = App.LoggedUser.UserRights.R_Owners_EDIT;
            btnDelete.IsEnabled = App.LoggedUser.UserRights.R_Owners_EDIT;
            btnDeleteUser.IsEnabled = App.LoggedUser.UserRights.R_Owners_EDIT;

            // A non-null App.UserListParams means the page is being reopened from the edit page,
            // so the stored page and filter are reused instead of starting at page 1.
            if (App.UserListParams != null)
            {
                this.SelectEditUserAfterLoad = true;
                this.UserLoadParams = App.UserListParams;
            }
            else
            {
                UserLoadParams.RowCnt = GS.OwnerListCnt;
                UserLoadParams.PageIndex = 1;
            }
            pgrUser.RowCnt = GS.OwnerListCnt;
            pgrUser.ActPage = UserLoadParams.PageIndex;
            pgrUser.Filter = UserLoadParams.SearchStr;
            // Every pager change, whether page or filter, goes through LoadUsers.
            pgrUser.OnPagerChanged += new Controls.Pager.OnPagerChangedHandler(PgrUser_OnPagerChanged);
            pgrUser.FilterAutoLogoutTime = GS.AutoLogoutTime;
            UserList.OnRefreshFinshed += UserList_OnRefreshFinshed;

            // The history pager shows 200 rows per page, which matches the row count LoadNaplo
            // passes to the query.
            pgrHistory.RowCnt = 200;
            pgrHistory.ActPage = 1;
            pgrHistory.OnPagerChanged += new Controls.Pager.OnPagerChangedHandler(pgrHistory_OnPagerChanged);
            pgrHistory.FilterAutoLogoutTime = GS.AutoLogoutTime;

            // Subscribed here and removed in Page_Unloaded, so card reads reach this page only
            // while it is loaded.
            frmMain.OnCARD_READ += OnCardEvent;

            this.LoadUsers();
        }

        private void UserList_OnRefreshFinshed(Common.AdvObservableCollection<P_WEB_OWNER_GETALLResult> sender)
        {
            // The flag is cleared first, so the reselect and scroll happen only after the first
            // refresh following a return from the edit page.
            if (this.SelectEditUserAfterLoad)
            {
                this.SelectEditUserAfterLoad = false;
                SetFocusOwner(App.EditUser.GID, App.EditUser.OID);
                this.scrUserList.ScrollToVerticalOffset(App.UserListVerticalScrollOffset);
            }
        }

        private void InitUserTransfer()
        {
            // Returns early on later calls so the DoWork and RunWorkerCompleted handlers are
            // attached only once.
            if (this.bwUserTransfer != null)
                return;

            this.bwUserTransfer = new BackgroundWorker();
            bwUserTransfer.WorkerSupportsCancellation = true;
            bwUserTransfer.DoWork += (a, b) =>
            {
                Thread.Sleep(10);
                // Loops while new requests keep arriving. The flag is cleared before each fetch,
                // so a LoadUsers call made during a fetch triggers one more pass, and only the
                // latest parameters are loaded.
                while (this.UserLoadParams.NeedRefresh)
                {
                    this.UserLoadParams.NeedRefresh = false;
                    // With R_Sel_Owners_EDT the query is restricted to the logged access code's
                    // GID and CID; without it those arguments are null.
                    if (App.LoggedUser.UserRights.R_Sel_Owners_EDT)
                    {
                        this.TmpUserList = GARROLIA_User.GetList(this.UserLoadParams.RowCnt, this.UserLoadParams.PageIndex, null, null, this.UserLoadParams.SearchStr, App.LoggedUser.LoggedAC.GID, App.LoggedUser.LoggedAC.CID, "A");
                    }
                    else
                    {
                        this.TmpUserList = GARROLIA_User.GetList(this.UserLoadParams.RowCnt, this.UserLoadParams.PageIndex, null, null, this.UserLoadParams.SearchStr, null, null, "A");
                    }
                }
            };
            bwUserTransfer.RunWorkerCompleted += (a, b) =>
            {
                // Catches a request that arrived after DoWork left its loop but before this
                // handler ran; the worker is restarted and the current result is dropped.
                if (this.UserLoadParams.NeedRefresh)
                {
                    bwUserTransfer.RunWorkerAsync();
                    return;
                }
                if (b.Error != null)
                {
                    this.dplUserRefresh.Visibility = Visibility.Hidden;
                    frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                // The total row count for the pager comes from the first row of the page. For
                // example, page 2 with 50 rows per page and TOTALROWCNT 120 tells the pager there
                // are 3 pages. An empty page resets the total to 0.
                if (TmpUserList.Count > 0)
                    pgrUser.TotalRowCnt = TmpUserList[0].TOTALROWCNT.Value;
                else
                    pgrUser.TotalRowCnt = 0;

                UserList.RefreshList(TmpUserList);
                this.dplUserRefresh.Visibility = Visibility.Hidden;
            };
        }

        private void LoadUsers()
        {
            try
            {
                dplUserRefresh.Visibility = Visibility.Visible;
                // Pager state is copied into the shared parameters before NeedRefresh is set, so
                // the worker never sees the flag without the new values.
                UserLoadParams.PageIndex = pgrUser.ActPage;
                UserLoadParams.SearchStr = pgrUser.Filter;
                UserLoadParams.NeedRefresh = true;

                // If a fetch is already running, the raised flag alone makes the worker fetch
                // again, either in its loop or from the completion handler.
                if (!bwUserTransfer.IsBusy)
                    bwUserTransfer.RunWorkerAsync();
            }
            catch(Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void EditSelectedUser()
        {
            // Guards the double-click path as well as the button, since both call this method.
            if (!App.LoggedUser.UserRights.R_Owners_EDIT) return;
            object o = lbUserList.SelectedItem;
            if (o != null)
            {
                AktUser = (P_WEB_OWNER_GETALLResult)o;
                // Loads the full owner record. The list row only supplies the GID and OID keys.
                App.EditUser = GARROLIA_User.GetUser(AktUser.GID.Value, AktUser.OID.Value);

                if (App.EditUser != null)
                {
                    // Saves the paging parameters and scroll offset so Page_Loaded can restore
                    // them when the edit page returns here.
                    App.UserListParams = this.UserLoadParams;
                    App.UserListVerticalScrollOffset = scrUserList.ContentVerticalOffset;
                    frmMain.ChangeFrameSrc(GARROLIAFrame.UserEdit);
                }
            }
        }

        private void PgrUser_OnPagerChanged(Pager sender, PagerArgs args)
        {
            LoadUsers();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain.OnCARD_READ -= OnCardEvent;
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (App.LoggedUser.UserRights.R_Owners_ADD)
            {
                // The new owner is marked for creation by having no list parameters stored;
                // App.UserListParams keeps whatever value it had.
                App.EditUser = null;
                App.EditUser = GARROLIA_User.CreateNew();
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserEdit);
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            EditSelectedUser();
        }

        private void btnDeleteUser_Click(object sender, RoutedEventArgs e)
        {
            // Delete mode switches the list to multiple selection and starts with nothing
            // selected; cancel and delete both switch it back to single selection.
            lbUserList.SelectionMode = SelectionMode.Multiple;
            lbUserList.SelectedItems.Clear();
            ShowPanel(PanelType.Delete);
        }

        private void lbUser_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditSelectedUser();
        }

        private void btnHistory_Click(object sender, RoutedEventArgs e)
        {
            // Each newly opened history view starts at its first page.
            pgrHistory.ActPage = 1;
            object o = lbUserList.SelectedItem;
            if (o != null)
            {
                AktUser = (P_WEB_OWNER_GETALLResult)o;
                LoadNaplo();
                ShowPanel(PanelType.History);
            }
        }

        private void btnDeleteCancel_Click(object sender, RoutedEventArgs e)
        {
            lbUserList.SelectedItems.Clear();
            lbUserList.SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.UserList);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteSelectedUsers();
        }

        private void btnDeleteSelAll_Click(object sender, RoutedEventArgs e)
        {
            lbUserList.SelectAll();
        }

        private void btnDeleteSelNone_Click(object sender, RoutedEventArgs e)
        {
            lbUserList.SelectedItems.Clear();
        }

        /// <summary>
        /// Clears all state kept for returning from the edit page, so the next visit starts fresh
        /// on page 1.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            App.UserListVerticalScrollOffset = 0;
            App.EditUser = null;
            App.UserListParams = null;
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        private void btnHistoryBack_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.UserList);
        }

        private void DeleteSelectedUsers()
        {
            // OID 1 is never deleted. A single selection of it shows an error, while in a multiple
            // selection it is skipped without notice.
            if (lbUserList.SelectedItems.Count >= 1)
            {
                bool DeleteOK = false;
                if (lbUserList.SelectedItems.Count == 1)
                {
                    P_WEB_OWNER_GETALLResult aktuser = (P_WEB_OWNER_GETALLResult)lbUserList.SelectedItems[0];
                    if (aktuser.OID.Value == 1)
                    {
                        frmMain.GetConfirmation(App.GlbStr.Cantdeladmin, DialogType.tOk, MessageType.tError);
                    }
                    else
                    {
                        if (frmMain.GetConfirmation(App.GlbStr.Deleteowner + LBR + App.GlbStr.Name + ": " + aktuser.FullName + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                            DeleteOK = true;
                    }
                }
                else if (frmMain.GetConfirmation(lbUserList.SelectedItems.Count.ToString() + " " + App.GlbStr.Ownerswilldelete + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                    DeleteOK = true;

                if (DeleteOK)
                {
                    // Deletes run one by one on the UI thread, and each deleted owner is also
                    // removed from face recognition when that feature is enabled and initialised.
                    foreach (P_WEB_OWNER_GETALLResult aktuser in lbUserList.SelectedItems)
                    {
                        if (aktuser.OID.Value != 1)
                        {
                            GARROLIA_User.Delete(aktuser.GID.Value, aktuser.OID.Value, App.LoggedUser, "");
                            if (GS.FaceRecog_Enabled && GS.FaceRecog_Inited)
                                frmMain.FaceRecog.DelUser(aktuser.OID.Value);
                        }
                    }
                }
            }
            // Runs whether or not anything was deleted, so cancelling a confirmation or having no
            // selection also reloads the list and leaves delete mode.
            this.LoadUsers();
            lbUserList.SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.UserList);
        }


        private void ShowPanel(PanelType SPanel)
        {
            // Everything is hidden first, so each case lists only the panels it shows. The Delete
            // case reuses pnlUserList as its selection surface, and the filter bar appears only in
            // UserList.
            HideAllPanel();
            ActPanel = SPanel;
            switch (SPanel)
            {
                case PanelType.UserList:
                    pnlUserList.Visibility = Visibility.Visible;
                    pnlUserListMenu.Visibility = Visibility.Visible;
                    pnlFilter.Visibility = Visibility.Visible;
                    break;
                case PanelType.History:
                    pnlHistory.Visibility = Visibility.Visible;
                    pnlHistoryMenu.Visibility = Visibility.Visible;
                    break;
                case PanelType.Delete:
                    pnlDelete.Visibility = Visibility.Visible;
                    pnlDeleteMenu.Visibility = Visibility.Visible;
                    pnlUserList.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void HideAllPanel()
        {
            pnlUserList.Visibility = Visibility.Hidden;
            pnlUserListMenu.Visibility = Visibility.Hidden;

            pnlDelete.Visibility = Visibility.Hidden;
            pnlDeleteMenu.Visibility = Visibility.Hidden;

            pnlHistory.Visibility = Visibility.Hidden;
            pnlHistoryMenu.Visibility = Visibility.Hidden;
            pnlFilter.Visibility = Visibility.Hidden;
        }

        #region

        /// <summary>
        /// The flag is reset in finally, so an exception during the lookup cannot leave card
        /// reading disabled.
        /// </summary>
        private void OnCardEvent()
        {
            if (!this.CardReadEnabled) return;
            this.CardReadEnabled = false;
            try
            {
                string CardID = DAL.GetLastReadCard();
                // An empty card ID is ignored, and cards read while the delete or history panel is
                // shown are discarded.
                if (CardID != "" && ActPanel == PanelType.UserList)
                    FindCardsOwner(CardID);
            }
            finally
            {
                this.CardReadEnabled = true;
            }
        }

        private void FindCardsOwner(string CardID)
        {
            try
            {
                GARROLIA_User aktu = GARROLIA_User.GetUserByAccessCode(CardID, GARROLIA_AC_Type.Card);
                if (aktu != null)
                {
                    // The owner is found in the database, but SetFocusOwner searches only the rows
                    // of the current page. When it fails and a filter is set, the message also
                    // suggests clearing the filter.
                    if (!this.SetFocusOwner(aktu.GID, aktu.OID))
                    {
                        if (pgrUser.Filter != "")
                            frmMain.GetConfirmation(App.GlbStr.Ownernotfound + LBR + App.GlbStr.Clearfiltertryag, DialogType.tOk, MessageType.tInfo);
                        else
                            frmMain.GetConfirmation(App.GlbStr.Ownernotfound, DialogType.tOk, MessageType.tInfo);
                    }
                }
                else
                    frmMain.GetConfirmation(App.GlbStr.Unknownaccode, DialogType.tOk, MessageType.tInfo);

            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }

        }

        /// <summary>
        /// Scans all loaded items and selects any whose GID and OID both match; if there are
        /// duplicates, the last match stays selected. Returns false if nothing matches or an
        /// exception was reported.
        /// </summary>
        private bool SetFocusOwner(int GID_OID, int OID)
        {
            bool Succ = false;
            try
            {
                foreach (P_WEB_OWNER_GETALLResult aktuser in lbUserList.Items)
                {
                    if (aktuser.GID == GID_OID)
                    {
                        if (aktuser.OID == OID)
                        {
                            lbUserList.SelectedItem = aktuser;
                            Succ = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Succ = false;
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
            return Succ;
        }
        #endregion
        private void pgrHistory_OnPagerChanged(Pager sender, PagerArgs args)
        {
            LoadNaplo();
        }


        private void LoadNaplo()
        {
            try
            {
                // Loads one 200-row history page for AktUser, using the history pager's page and
                // filter and the current language. As with the owner list, the total row count
                // comes from the first row.
                LogList = DAL.P_WEB_HISTORY(AktUser.GID, AktUser.OID, null, null, 200, pgrHistory.ActPage, null, null, pgrHistory.Filter, GS.AktLanguage);
                slvLog.DataContext = LogList;
                if (LogList.Count > 0)
                    pgrHistory.TotalRowCnt = LogList[0].TOTALROWCNT.Value;
                else
                    pgrHistory.TotalRowCnt = 0;
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            } 
        }

        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                object o = lbUserList.SelectedItem;
                if (o != null)
                {
                    P_WEB_OWNER_GETALLResult own = (P_WEB_OWNER_GETALLResult)o;
                    GARROLIA_User aktu = GARROLIA_User.GetUser(own.GID.Value, own.OID.Value);
                    if (aktu != null)
                    {
                        // Each label is a dictionary key, and Dictionary.Add throws on a repeated
                        // key, which the catch below would report. The user name and the start and
                        // end dates are added only when present.
                        Dictionary<string, string> info = new Dictionary<string, string>();
                        info.Add("GID: ", aktu.GID.ToString());
                        info.Add("OID: ", aktu.OID.ToString());
                        info.Add(App.GlbStr.Name + ": ", aktu.FULLNAME);
                        info.Add(App.GlbStr.Address + ": ", aktu.OWN_ADDR);
                        info.Add(App.GlbStr.Phone1 + ": ", aktu.TEL_NUM1);
                        info.Add(App.GlbStr.Phone2 + ": ", aktu.TEL_NUM2);
                        info.Add(App.GlbStr.ExtraInfo1 + ": ", aktu.EXTR_INFO1);
                        info.Add(App.GlbStr.ExtraInfo2 + ": ", aktu.EXTR_INFO2);
                        info.Add(App.GlbStr.ExtraInfo3 + ": ", aktu.EXTR_INFO3);
                        info.Add(App.GlbStr.ExtraInfo4 + ": ", aktu.EXTR_INFO4);
                        if (aktu.USERNAME != "")
                            info.Add(App.GlbStr.Username + ": ", aktu.USERNAME);
                        if (aktu.DATE_START.HasValue)
                            info.Add(App.GlbStr.StartDate + ": ", CU.GetLongDateTimeStr(aktu.DATE_START));
                        if (aktu.DATE_EXPIRED.HasValue)
                            info.Add(App.GlbStr.EndDate + ": ", CU.GetLongDateTimeStr(aktu.DATE_EXPIRED));

                        frmMain.GetConfirmation(info, DialogType.tOk, MessageType.tInfo);
                    }
                }
            }
            catch(Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
    }
}
