/*
 * Drives the page for managing right groups: it lists groups, creates, renames and deletes them,
 * and edits each group's rights, its member cards and its selected owners. The group list, the
 * member pages and the owner pages are each fetched on a BackgroundWorker, and the results are
 * handed back to the UI thread. Which view is visible depends only on ShowPanel, which hides every
 * panel and then shows the set for one PanelType. AktGroup is the state all views share: it must
 * be set from the list selection before any load or save of rights, members or owners runs. The
 * rights view enforces parent/child dependencies between rights as boxes are checked or unchecked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Threading;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Threading;
using GARROLIA_Term.Common;
using EVLELOR;
using EVLELOR.Common;
using EVLELOR.DataContexts;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageRightGroups.xaml
    /// </summary>
    public partial class pageRightGroups : Page
    {
        #region Stuff

        /// <summary>
        /// Selects the panel set that ShowPanel makes visible; only the first two values are
        /// numbered explicitly, so the rest continue from 2 to 5.
        /// </summary>
        enum PanelType { GroupList = 0, Selector = 1, Members, KeyPermissions, Delete, SelectedOwners }
        /// <summary>
        /// Separates lines in the text of confirmation dialogs.
        /// </summary>
        string LBR = System.Environment.NewLine;
        /// <summary>
        /// The group being edited, read back from lbGroups.SelectedItem; every rights, members and
        /// owners load or save uses its GID and RGID as the group key.
        /// </summary>
        GARROLIA_ResourceGroup AktGroup;
        /// <summary>
        /// Three workers, one per paged or filtered list, created once by the constructor; each has
        /// its own parameter object or flag to coordinate repeated requests.
        /// </summary>
        BackgroundWorker bwGroupTransfer;
        BackgroundWorker bwMemberTransfer;
        BackgroundWorker bwOwnerTransfer;
        /// <summary>
        /// Filled on the worker thread by the group query and reset to null once every row has been
        /// handed to the UI.
        /// </summary>
        List<GARROLIA_ResourceGroup> TmpGroupList = new List<GARROLIA_ResourceGroup>();
        /// <summary>
        /// Bound to lbGroups; the worker adds rows one at a time through the dispatcher, so the
        /// list fills progressively rather than in one swap.
        /// </summary>
        ObservableCollection<GARROLIA_ResourceGroup> GroupList = new ObservableCollection<GARROLIA_ResourceGroup>();
        /// <summary>
        /// Passed as the type filter when groups are listed and as the TYPE of a newly created
        /// group, so new groups appear in this same list.
        /// </summary>
        int AktGroupType = 3;
        /// <summary>
        /// Set when a reload is asked for while the group worker is still running; the completed
        /// handler checks it and starts a fresh load instead of reporting.
        /// </summary>
        bool GroupReloadPending = false;
        //Members
        AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult> MembersList = new AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult>();
        /// <summary>
        /// Written by the member worker and read by its completed handler on the UI thread; the
        /// handler never reads it after an error.
        /// </summary>
        List<P_WEB_AC_WITH_OWNERS_GETALLResult> TmpMembersList = new List<P_WEB_AC_WITH_OWNERS_GETALLResult>();
        /// <summary>
        /// Hands page index, page size and search text from the UI thread to the member worker;
        /// NeedRefresh marks that a newer request is waiting.
        /// </summary>
        GetListParams MemberListParams = new GetListParams();
        //Right permissions
        ObservableCollection<KeyItem> ResList = new ObservableCollection<KeyItem>();
        //Selected owners
        List<P_WEB_OWNER_GETALLResult> TmpOwnerList = new List<P_WEB_OWNER_GETALLResult>();
        /// <summary>
        /// Bound to lbSelectedOwnerSelector and refreshed from TmpOwnerList; its Selected flags are
        /// what SaveActRGroupSelectedOwners writes back.
        /// </summary>
        AdvObservableCollection<P_WEB_OWNER_GETALLResult> OwnerList = new AdvObservableCollection<P_WEB_OWNER_GETALLResult>();
        /// <summary>
        /// Same handoff as MemberListParams, but for the owner worker.
        /// </summary>
        GetListParams OwnerLoadParams = new GetListParams();
        
        #endregion Stuff

        #region Construct
        /// <summary>
        /// The workers must exist before Page_Loaded runs, because LoadGroups, LoadMembers and
        /// LoadOwners read IsBusy on them and would throw on null.
        /// </summary>
        public pageRightGroups()
        {
            InitializeComponent();
            InitGroupTransfer();
            InitMemberTransfer();
            InitSelectedOwnerTransfer();
        }
        #endregion Construct
        #region Init

        /// <summary>
        /// Configures both pagers, binds the two paged lists and subscribes to their
        /// refresh-finished events. It then starts the asynchronous group load and builds the
        /// rights list synchronously. Finally it enables the editing buttons from the logged user's
        /// R_RiGroups_EDIT right.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            //Members
            pgrMembers.RowCnt = GS.OwnerListCnt;
            pgrMembers.ActPage = 1;
            pgrMembers.Filter = "";
            lbMemberSelector.DataContext = MembersList;
            // After each page of members is refreshed, the handler re-marks which rows already
            // belong to AktGroup.
            MembersList.OnRefreshFinshed += MembersList_OnRefreshFinshed;

            //Selected owners
            pgrSelectedOwners.RowCnt = GS.OwnerListCnt;
            pgrSelectedOwners.ActPage = 1;
            pgrSelectedOwners.Filter = "";
            lbSelectedOwnerSelector.DataContext = OwnerList;
            OwnerList.OnRefreshFinshed += OwnerList_OnRefreshFinshed;

            // LoadGroups returns at once and fills GroupList in the background; LoadResources
            // completes before the next line.
            LoadGroups();
            LoadResources();

            // Users without the edit right can browse groups but cannot create, delete, rename or
            // open a group for editing.
            btnNew.IsEnabled = App.LoggedUser.UserRights.R_RiGroups_EDIT;
            btnDeleteGroup.IsEnabled = App.LoggedUser.UserRights.R_RiGroups_EDIT;
            btnName.IsEnabled = App.LoggedUser.UserRights.R_RiGroups_EDIT;
            btnEdit.IsEnabled = App.LoggedUser.UserRights.R_RiGroups_EDIT;
        }

        #region Groups

        /// <summary>
        /// Runs only once per page instance because of the null guard. The DoWork handler queries
        /// groups, adjusts their descriptions and appends each one on the UI thread. The completed
        /// handler either restarts a pending load or shows an error.
        /// </summary>
        private void InitGroupTransfer()
        {
            if (bwGroupTransfer != null) return;

            bwGroupTransfer = new BackgroundWorker();
            bwGroupTransfer.WorkerSupportsCancellation = true;
            bwGroupTransfer.DoWork += delegate(object s, DoWorkEventArgs args)
            {
                // Runs on a thread-pool thread; the pause comes before the query.
                Thread.Sleep(10);
                // The argument is the trimmed filter text that LoadGroups passed to
                // RunWorkerAsync.
                String typeFliter = args.Argument.ToString();
                // Groups are fetched by AktGroupType, the filter text and the status "A".
                TmpGroupList = GARROLIA_ResourceGroup.GetList(AktGroupType.ToString(), typeFliter.ToString(), "A");
                foreach (GARROLIA_ResourceGroup ActGrp in TmpGroupList)
                {
                    // Cancellation is checked before each row, so a CancelAsync from LoadGroups
                    // stops appending partway and leaves GroupList partly filled until the restart
                    // clears it.
                    if (bwGroupTransfer.CancellationPending)
                    {
                        args.Cancel = true;
                        return;
                    }

                    // With synchronisation on, factory groups get their alias appended, e.g. a
                    // description "Admins" becomes "Admins (" + alias + ")"; the change is made
                    // only to the in-memory object.
                    if (GS.ActSyncMode != SyncMode.Off && GARROLIA_Util.IsFactoryRightGroup(ActGrp.GROUP_NAME))
                    {
                        ActGrp.GROUP_DESC = ActGrp.GROUP_DESC + " (" + GARROLIA_Util.GetAliasName(ActGrp.GID, false) + ")";
                    }

                    // GroupList is bound to the UI, so Add must run on the dispatcher thread;
                    // Invoke waits for each add, which keeps rows in query order.
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(delegate
                    {
                        GroupList.Add(ActGrp);
                    }));
                }
                TmpGroupList = null;
            };

            // Raised on the UI thread. A pending reload takes priority, and any error from the
            // cancelled run is then not shown.
            bwGroupTransfer.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs args)
            {
                if (GroupReloadPending)
                {
                    GroupReloadPending = false;
                    // LoadGroups clears GroupList and starts a new query with the current filter
                    // text, so the newest request wins.
                    LoadGroups();
                    return;
                }
                if (args.Error != null)
                {
                    frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                }
            };
        }

        /// <summary>
        /// RunWorkerAsync cannot be called while the worker is busy. In that case the request is
        /// recorded in GroupReloadPending, the running query is cancelled, and the completed
        /// handler calls back here.
        /// </summary>
        private void LoadGroups()
        {
            if (bwGroupTransfer.IsBusy)
            {
                GroupReloadPending = true;
                bwGroupTransfer.CancelAsync();
                return;
            }
            // Cleared on the UI thread before the worker starts, so the worker always appends to
            // an empty list.
            GroupList.Clear();
            lbGroups.DataContext = GroupList;
            bwGroupTransfer.RunWorkerAsync(tbGroupFilter.Text.Trim());
        }

        /// <summary>
        /// Rebuilds the fixed list of 29 rights shown in the rights panel, in display order. Each
        /// entry carries its enum name as RES_NAME, which SetRightInConfig and ActGroupHasRight
        /// look up. LoadAktGroupRights matches entries against saved rows by R_GID and RID.
        /// Captions come from frmMain.GetGARROLIAStr using the same enum name as key.
        /// </summary>
        private void LoadResources()
        {
            ResList.Clear();
            //Panels
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Terminal_Login.ToString(), 0, 1, 1, "", frmMain.GetGARROLIAStr("R_Terminal_Login"), "2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Web_Login.ToString(), 0, 2, 1, "", frmMain.GetGARROLIAStr("R_Web_Login"), "2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Log.ToString(), 0, 3, 1, "", frmMain.GetGARROLIAStr("R_Log"), "2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Report.ToString(), 0, 4, 1, "", frmMain.GetGARROLIAStr("R_Report"), "2"));

            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Owners_VIEW.ToString(), 0, 5, 1, "", frmMain.GetGARROLIAStr("R_Owners_VIEW"), "2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Owners_EDIT.ToString(), 0, 6, 1, "", frmMain.GetGARROLIAStr("R_Owners_EDIT"), "25, 2, 2, 2"));
            // Listed directly under R_Owners_EDIT, on which it depends, although its third number
            // (29) is the highest in the list.
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Sel_Owners_EDT.ToString(), 0, 29, 1, "", frmMain.GetGARROLIAStr("R_Sel_Owners_EDT"), "50, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Owners_ADD.ToString(), 0, 7, 1, "", frmMain.GetGARROLIAStr("R_Owners_ADD"), "25, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Owners_RIGHTS.ToString(), 0, 8, 1, "", frmMain.GetGARROLIAStr("R_Owners_RIGHTS"), "25, 2, 2, 2"));

            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Groups_VIEW.ToString(), 0, 9, 1, "", frmMain.GetGARROLIAStr("R_Groups_VIEW"), "2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Groups_RIGHTS.ToString(), 0, 10, 1, "", frmMain.GetGARROLIAStr("R_Groups_RIGHTS"), "25, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Groups_MEMBERS.ToString(), 0, 11, 1, "", frmMain.GetGARROLIAStr("R_Groups_MEMBERS"), "25, 2, 2, 2"));

            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Keys_VIEW.ToString(), 0, 12, 1, "", frmMain.GetGARROLIAStr("R_Keys_VIEW"), "2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Keys_EDIT.ToString(), 0, 13, 1, "", frmMain.GetGARROLIAStr("R_Keys_EDIT"), "25, 2, 2, 2"));

            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Booking.ToString(), 0, 14, 1, "", frmMain.GetGARROLIAStr("R_Booking"), "2"));

            ResList.Add(new KeyItem(GARROLIA_UserRight.R_TRest_VIEW.ToString(), 0, 15, 1, "", frmMain.GetGARROLIAStr("R_TRest_VIEW"), "2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_TRest_EDIT.ToString(), 0, 16, 1, "", frmMain.GetGARROLIAStr("R_TRest_EDIT"), "25, 2, 2, 2"));

            ResList.Add(new KeyItem(GARROLIA_UserRight.R_RiGroups_VIEW.ToString(), 0, 17, 1, "", frmMain.GetGARROLIAStr("R_RiGroups_VIEW"), "2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_RiGroups_EDIT.ToString(), 0, 18, 1, "", frmMain.GetGARROLIAStr("R_RiGroups_EDIT"), "25, 2, 2, 2"));

            //ST, Setup
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_Setup.ToString(), 0, 19, 1, "", frmMain.GetGARROLIAStr("R_Setup"), "2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_ST_Info.ToString(), 0, 20, 1, "", frmMain.GetGARROLIAStr("R_ST_Info"), "25, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_ST_Cabinet.ToString(), 0, 21, 1, "", frmMain.GetGARROLIAStr("R_ST_Cabinet"), "25, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_ST_Network.ToString(), 0, 22, 1, "", frmMain.GetGARROLIAStr("R_ST_Network"), "25, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_ST_Database.ToString(), 0, 23, 1, "", frmMain.GetGARROLIAStr("R_ST_Database"), "25, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_ST_Commands.ToString(), 0, 24, 1, "", frmMain.GetGARROLIAStr("R_ST_Commands"), "25, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_ST_Sync.ToString(), 0, 25, 1, "", frmMain.GetGARROLIAStr("R_ST_Sync"), "25, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_ST_Support.ToString(), 0, 26, 1, "", frmMain.GetGARROLIAStr("R_ST_Support"), "25, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_ST_Language.ToString(), 0, 27, 1, "", frmMain.GetGARROLIAStr("R_ST_Language"), "25, 2, 2, 2"));
            ResList.Add(new KeyItem(GARROLIA_UserRight.R_ST_System.ToString(), 0, 28, 1, "", frmMain.GetGARROLIAStr("R_ST_System"), "25, 2, 2, 2"));
            // Bound only after all entries are added.
            lbResSelector.DataContext = ResList;
        }

        #endregion Groups
        #endregion Init
        #region Members

        /// <summary>
        /// Same pattern as the owner worker: DoWork loops while NeedRefresh is set, and the
        /// completed handler either restarts for a late request or updates the pager and the bound
        /// list.
        /// </summary>
        private void InitMemberTransfer()
        {
            if (bwMemberTransfer != null) return;

            bwMemberTransfer = new BackgroundWorker();
            bwMemberTransfer.WorkerSupportsCancellation = true;
            bwMemberTransfer.DoWork += delegate(object s, DoWorkEventArgs args)
            {
                Thread.Sleep(10);
                // The flag is cleared before each query, so a LoadMembers call made during the
                // query sets it again and causes one more pass. Example: page 2 is requested while
                // page 1 is loading; the loop runs again and TmpMembersList ends up holding page
                // 2.
                while (MemberListParams.NeedRefresh)
                {
                    MemberListParams.NeedRefresh = false;
                    // The two null arguments are passed unchanged; paging and search come from the
                    // shared parameters.
                    TmpMembersList = GARROLIA_AccessCode.GetListWithUser(MemberListParams.RowCnt, MemberListParams.PageIndex, null, null, MemberListParams.SearchStr);
                }
            };

            bwMemberTransfer.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs args)
            {
                // Covers a request that arrived after the loop's last check but before completion;
                // the worker is started again, and the spinner stays visible.
                if (MemberListParams.NeedRefresh)
                {
                    bwMemberTransfer.RunWorkerAsync();
                    return;
                }
                if (args.Error != null)
                {
                    dplMembersRefresh.Visibility = Visibility.Collapsed;
                    frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                // Every result row carries the total row count of the whole query, so the first
                // row is enough to size the pager.
                if (TmpMembersList.Count > 0)
                {
                    pgrMembers.TotalRowCnt = (int)TmpMembersList[0].TOTALROWCNT;
                }
                else
                {  //0. ha nincs az SP-ban, akkor az a lekérdezés nulla rekordot hoz vissza, ezt ez a buborék kezeli le 
                    pgrMembers.TotalRowCnt = 0;
                }
                // After the bound list is refreshed, MembersList_OnRefreshFinshed re-marks the
                // group's members on this page.
                MembersList.RefreshList(TmpMembersList);
                dplMembersRefresh.Visibility = Visibility.Collapsed;
            };
        }

        /// <summary>
        /// Copies the current pager state into MemberListParams on the UI thread and flags it. It
        /// starts the worker only when the worker is idle. A busy worker picks up the new request
        /// through its loop or its completed handler, so rapid pager changes result in at most one
        /// extra query.
        /// </summary>
        private void LoadMembers()
        {
            dplMembersRefresh.Visibility = Visibility.Visible;
            MemberListParams.PageIndex = pgrMembers.ActPage;
            MemberListParams.RowCnt = pgrMembers.RowCnt;
            MemberListParams.SearchStr = pgrMembers.Filter;
            MemberListParams.NeedRefresh = true;
            if (!bwMemberTransfer.IsBusy)
                bwMemberTransfer.RunWorkerAsync();
        }

        /// <summary>
        /// Any page or filter change on the members pager reloads the page from the database.
        /// </summary>
        private void pgrMembers_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
        {
            LoadMembers();
        }

        /// <summary>
        /// Marks rows only after the page has been replaced, so the membership check runs against
        /// the rows actually shown.
        /// </summary>
        void MembersList_OnRefreshFinshed(AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult> sender)
        {
            LoadAktGroupMembers();

        }

        #endregion Members
        
        #region Click / Select Events

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        /// <summary>
        /// Opens an input dialog prefilled with the current filter instead of taking typed input,
        /// then reloads the group list with whatever value the dialog returns.
        /// </summary>
        private void tbGroupFilter_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            InputData Dt = new InputData(App.GlbStr.Setfilter, tbGroupFilter.Text, tbGroupFilter.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref Dt);
            tbGroupFilter.Text = Dt.Value; 
            LoadGroups();
        }

        /// <summary>
        /// Opens the selected group in the selector panel. Without the edit right or a selection it
        /// does nothing. Factory groups can be opened, but their rights button is disabled; their
        /// name is upper-cased only for this check.
        /// </summary>
        private void EditActGroup()
        {
            if (App.LoggedUser.UserRights.R_RiGroups_EDIT == false)
                return;
            if (lbGroups.SelectedItem != null)
            {
                AktGroup = (GARROLIA_ResourceGroup)lbGroups.SelectedItem;
                tbSelectorActGroupDesc.Text = AktGroup.GROUP_DESC;

                if (GARROLIA_Util.IsFactoryRightGroup(AktGroup.GROUP_NAME.ToUpper()))
                    btnSetResources.IsEnabled = false;
                else
                    btnSetResources.IsEnabled = true;


                // Opening the selector also loads the group's saved rights and decides whether the
                // selected-owners button shows.
                ShowPanel(PanelType.Selector);
            }
        }
        private void lbGroups_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditActGroup();
        }

        /// <summary>
        /// A blank or whitespace-only name cancels creation. Otherwise one group is added with
        /// AktGroupType as its type, and the list is reloaded to show it.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            string GroupDesc = "";
            GetGroupParams(ref GroupDesc);
            if (GroupDesc.Trim() != "")
            {
                // Unlike the rename call, this passes GS.SYSGID, -1 and zeros for the key fields
                // and an empty group name, together with the entered description as GROUP_DESC.
                DAL.P_TBL_RESOURCE_GRP_ADDMOD(GS.SYSGID, -1, 0, 0, AktGroupType, "", GroupDesc, "", App.LoggedUser.GID, App.LoggedUser.OID, "A");
                LoadGroups();
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            EditActGroup();
        }

        /// <summary>
        /// Delete mode switches the list to multiple selection and clears it, so nothing is
        /// preselected; btnDelete_Click and btnDeleteCancel_Click switch it back to single.
        /// </summary>
        private void btnDeleteGroup_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Delete);
            lbGroups.SelectionMode = SelectionMode.Multiple;
            lbGroups.SelectedItems.Clear();
        }

        /// <summary>
        /// Renames by rewriting the selected group with all its keys, name, type and mask
        /// unchanged; only GROUP_DESC takes the new value. A blank answer leaves the group
        /// untouched.
        /// </summary>
        private void btnName_Click(object sender, RoutedEventArgs e)
        {
            if (lbGroups.SelectedItem != null)
            {
                AktGroup = (GARROLIA_ResourceGroup)lbGroups.SelectedItem;
                string GroupDesc = AktGroup.GROUP_DESC;
                string GroupName = AktGroup.GROUP_NAME;
                GetGroupParams(ref GroupDesc);
                if (GroupDesc.Trim() != "")
                {
                    DAL.P_TBL_RESOURCE_GRP_ADDMOD(AktGroup.GID, AktGroup.RGID, AktGroup.GID_TID, AktGroup.TID, AktGroup.TYPE, GroupName, GroupDesc, AktGroup.MASK, App.LoggedUser.GID, App.LoggedUser.OID, "A");
                    LoadGroups();
                }
            }
        }

        /// <summary>
        /// Updates AktGroup on every selection. Rename is disabled for factory groups and otherwise
        /// follows the user's edit right.
        /// </summary>
        private void lbGroups_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lbGroups.SelectedItem != null)
            {
                AktGroup = (GARROLIA_ResourceGroup)lbGroups.SelectedItem;
                string GroupDesc = AktGroup.GROUP_DESC;
                if (GARROLIA_Util.IsFactoryRightGroup(AktGroup.GROUP_NAME))
                    btnName.IsEnabled = false;
                else
                    btnName.IsEnabled = App.LoggedUser.UserRights.R_RiGroups_EDIT;
            }
        }

        /// <summary>
        /// Returns GroupDesc
        /// GroupName will be empty
        /// </summary>
        /// <param name="GroupDesc"></param>
        private void GetGroupParams(ref string GroupDesc)
        {
            InputData GroupData = new InputData(App.GlbStr.Name, "", GroupDesc, "", "", InputDataType.tString, "", false);
            frmMain.GetData(ref GroupData, WriteType.FirstIsUpper);
            GroupDesc = GroupData.Value;
        }

        #endregion ClickSelect Events

        #region Panels

        /// <summary>
        /// Always starts from a blank state by hiding every panel. The Selector case has side
        /// effects: it reloads AktGroup's rights from the database, which discards unsaved checkbox
        /// changes. It shows btnSelectOwners only when R_Sel_Owners_EDT is among the loaded rights.
        /// Without that right, it deletes the group's selected-owner rows in the database.
        /// </summary>
        private void ShowPanel(PanelType Ptype)
        {
            HideAllPanels();
            switch (Ptype)
            {
                case PanelType.GroupList:
                    pnlGroupList.Visibility = Visibility.Visible;
                    pnlGroupListMenu.Visibility = Visibility.Visible;
                    pnlFilter.Visibility = Visibility.Visible;
                    break;
                case PanelType.Delete:
                    pnlGroupList.Visibility = Visibility.Visible;
                    pnlDelete.Visibility = Visibility.Visible;
                    pnlDeleteMenu.Visibility = Visibility.Visible;
                    break;
                case PanelType.Selector:
                    btnSetResources.Visibility = Visibility.Visible;
                    pnlProperties.Visibility = Visibility.Visible;
                    pnlSelector.Visibility = Visibility.Visible;
                    pnlSelectorMenu.Visibility = Visibility.Visible;
                    btnSelectOwners.Visibility = Visibility.Collapsed;
                    // AktGroup is null until a group has been selected, so on first use the
                    // selector opens without loading rights.
                    if (AktGroup != null)
                    {
                        LoadAktGroupRights();
                        if (ActGroupHasRight(GARROLIA_UserRight.R_Sel_Owners_EDT))
                        {
                            btnSelectOwners.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            // Opening the selector for a group whose saved rights lack
                            // R_Sel_Owners_EDT removes any owner selections stored for it.
                            DeleteActRightgroupSelectedOwners();
                        }
                    }
                    break;
                case PanelType.Members:
                    pnlProperties.Visibility = Visibility.Visible;
                    pnlMembers.Visibility = Visibility.Visible;
                    pnlMemberSelectMenu.Visibility = Visibility.Visible;
                    break;
                case PanelType.KeyPermissions:
                    pnlProperties.Visibility = Visibility.Visible;
                    pnlResSelect.Visibility = Visibility.Visible;
                    pnlResSelectMenu.Visibility = Visibility.Visible;
                    break;
                case PanelType.SelectedOwners:
                    pnlProperties.Visibility = Visibility.Visible;
                    pnlSelectedOwners.Visibility = Visibility.Visible;
                    pnlSelectedOwnersMenu.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Collapses every panel ShowPanel can open, so each case only lists what it shows.
        /// </summary>
        private void HideAllPanels()
        {
            pnlGroupList.Visibility = Visibility.Collapsed;
            pnlSelector.Visibility = Visibility.Collapsed;
            pnlDelete.Visibility = Visibility.Collapsed;
            pnlDeleteMenu.Visibility = Visibility.Collapsed;

            pnlFilter.Visibility = Visibility.Collapsed;
            pnlGroupListMenu.Visibility = Visibility.Collapsed;
            pnlSelectorMenu.Visibility = Visibility.Collapsed;
            pnlProperties.Visibility = Visibility.Collapsed;
            pnlResSelect.Visibility = Visibility.Collapsed;
            pnlResSelectMenu.Visibility = Visibility.Collapsed;
            pnlMembers.Visibility = Visibility.Collapsed;
            pnlMemberSelectMenu.Visibility = Visibility.Collapsed;
            pnlSelectedOwners.Visibility = Visibility.Collapsed;
            pnlSelectedOwnersMenu.Visibility = Visibility.Collapsed;
        }
        
        private void btnSelectorBack_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.GroupList);
        }
        
        /// <summary>
        /// The KeyPermissions case of ShowPanel loads nothing, so the rights are loaded here first.
        /// </summary>
        private void btnSetRes_Click(object sender, RoutedEventArgs e)
        {
            LoadAktGroupRights();
            ShowPanel(PanelType.KeyPermissions);
        }
        
        /// <summary>
        /// Resets the pager to page 1 with no filter and empties the list before the query, so rows
        /// from a previously edited group never show while the new page loads.
        /// </summary>
        private void btnSetMember_Click(object sender, RoutedEventArgs e)
        {
            MembersList.Clear();
            pgrMembers.ActPage = 1;
            pgrMembers.Filter = "";
            LoadMembers();
            ShowPanel(PanelType.Members);
        }
        
        private void btnResSelectBack_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Selector);
        }

        /// <summary>
        /// Same reset as for members, applied to the owner pager and list.
        /// </summary>
        private void btnSelectOwners_Click(object sender, RoutedEventArgs e)
        {
            OwnerList.Clear();
            pgrSelectedOwners.ActPage = 1;
            pgrSelectedOwners.Filter = "";
            LoadOwners();
            ShowPanel(PanelType.SelectedOwners);
        }

        /// <summary>
        /// Selects every right and then clears R_Sel_Owners_EDT, so this select-all never grants
        /// selected-owner editing; btnResSelectAll_Click does not clear it.
        /// </summary>
        private void pnlResSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SetAllResState(true);
            SetRightInConfig(GARROLIA_UserRight.R_Sel_Owners_EDT, false);


        }
        private void pnlResSelectNone_Click(object sender, RoutedEventArgs e)
        {
            SetAllResState(false);
        }
        
        /// <summary>
        /// Changes only the in-memory flags; nothing is saved until SaveAktGroupRights runs.
        /// </summary>
        private void SetAllResState(bool State)
        {
            foreach (KeyItem Res in ResList)
                Res.Selected = State;
        }

        /// <summary>
        /// Clears every flag, then sets the ones whose R_GID and RID match a saved row of AktGroup.
        /// Saved rows that match no list entry are ignored. AktGroup must be set.
        /// </summary>
        private void LoadAktGroupRights()
        {
            SetAllResState(false);
            List<P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult> Rights = DAL.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(AktGroup.GID, AktGroup.RGID, null, "A");
            foreach (P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult Right in Rights)
            {
                KeyItem KItem = ResList.FirstOrDefault(k => k.R_GID == Right.GID && k.RID == Right.RID);
                if (KItem != null)
                    KItem.Selected = true;
            }
        }

        /// <summary>
        /// Marks only rows on the currently loaded page; members on other pages are marked when
        /// their page is loaded.
        /// </summary>
        private void LoadAktGroupMembers()
        {
            SetAllMembersState(false);
            List<P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALLResult> Members = DAL.P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALL(AktGroup.GID, AktGroup.RGID, "A");
            foreach (P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALLResult Member in Members)
            {
                P_WEB_AC_WITH_OWNERS_GETALLResult MemberChk = MembersList.FirstOrDefault(k => k.GID_CID == Member.GID_CID && k.CID == Member.CID);
                if (MemberChk != null)
                    MemberChk.Selected = true;
            }
        }

        private void DeleteAktGroupRights()
        {
            DAL.P_TRM_RESOURCE_GRP_RIGHTS_DELETE(AktGroup.GID, AktGroup.RGID, App.LoggedUser.GID, App.LoggedUser.OID);
        }

        /// <summary>
        /// Replaces the group's rights in full: all rows are deleted first, then one row is added
        /// per selected entry. Rights unchecked in the panel therefore disappear, and an empty
        /// selection leaves the group with no rights.
        /// </summary>
        private void SaveAktGroupRights()
        {
            DeleteAktGroupRights();
            foreach (KeyItem Res in ResList)
                if (Res.Selected == true )
                    DAL.P_TBL_L_RESOURCE_GRP_ADDMOD(AktGroup.GID, AktGroup.RGID, Res.R_GID, Res.RID, App.LoggedUser.GID, App.LoggedUser.OID, "A");
        }

        /// <summary>
        /// Removes the member rows stored for AktGroup, recording the logged user as the actor.
        /// </summary>
        private void DeleteAktGroupMembers()
        {
            DAL.P_TBL_L_RIGHTS_DEL_BY_RGROUP(AktGroup.GID, AktGroup.RGID, App.LoggedUser.GID, App.LoggedUser.OID);
        }

        /// <summary>
        /// Writes one row per member on the current page, with status "A" for checked and "T" for
        /// unchecked; members on other pages are not touched. Example: a page of 20 rows with 3
        /// checked makes 20 calls, 3 with "A" and 17 with "T".
        /// </summary>
        private void SaveAktGroupMembers()
        {
            foreach (P_WEB_AC_WITH_OWNERS_GETALLResult Member in MembersList)
            {
                string status = (Member.Selected == false) ? "T" : "A";
                DAL.P_TBL_L_RIGHTS_ADD2((int)Member.GID_CID, (int)Member.CID, (int)Member.GID_OID, (int)Member.OID, AktGroup.GID, AktGroup.RGID, App.LoggedUser.GID, App.LoggedUser.OID, status);
            }
        }

        private void SetAllMembersState(bool State)
        {
            foreach (P_WEB_AC_WITH_OWNERS_GETALLResult Member in MembersList)
                Member.Selected = State;
        }

        /// <summary>
        /// Saves the visible page, then returns to the selector, which reloads the group's rights.
        /// </summary>
        private void btnMemberSelectSave_Click(object sender, RoutedEventArgs e)
        {
            SaveAktGroupMembers();
            ShowPanel(PanelType.Selector);
        }

        private void btnMemberSelectBack_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Selector);
        }

        private void btnMemberSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SetAllMembersState(true);
        }

        private void btnMemberSelectNone_Click(object sender, RoutedEventArgs e)
        {
            SetAllMembersState(false);
        }

        /// <summary>
        /// Saves the rights, then returns to the selector. That reload sees the saved rights, so
        /// the selected-owners button follows the new R_Sel_Owners_EDT state at once.
        /// </summary>
        private void btnResSelectSave_Click(object sender, RoutedEventArgs e)
        {
            SaveAktGroupRights();
            ShowPanel(PanelType.Selector);
        }

        private void btnResSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SetAllResState(true);
        }

        private void btnResSelectNone_Click(object sender, RoutedEventArgs e)
        {
            SetAllResState(false);
        }

        #endregion Panels
        #region TypeSelector
        
        private void btnTypeSelectorBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        /// <summary>
        /// Same as btnSetRes_Click: the rights are loaded before the panel shows them.
        /// </summary>
        private void btnSetRights_Click(object sender, RoutedEventArgs e)
        {
            LoadAktGroupRights();
            ShowPanel(PanelType.KeyPermissions);
        }
        #endregion TypeSelector
        #region Delete

        /// <summary>
        /// With one group selected, a factory group only gets a warning, and any other group gets a
        /// yes/no confirmation. With several selected, one confirmation shows the count, and
        /// factory groups among them are skipped silently in the delete loop. Example: 3 selected
        /// with one factory group, the dialog says 3 but 2 are deleted. Whatever happens, the list
        /// is reloaded and single selection is restored.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (lbGroups.SelectedItems.Count >= 1)
            {
                bool del = false;
                if (lbGroups.SelectedItems.Count == 1)
                {
                    GARROLIA_ResourceGroup Group = (GARROLIA_ResourceGroup)lbGroups.SelectedItems[0];
                    if (GARROLIA_Util.IsFactoryRightGroup(Group.GROUP_NAME))
                    {
                        frmMain.GetConfirmation(App.GlbStr.GroupCantDelete + LBR + App.GlbStr.Group + ": " + Group.GROUP_DESC, DialogType.tOk, MessageType.tWarning);
                    }
                    else
                    {
                        if (frmMain.GetConfirmation(App.GlbStr.Deletegroup + LBR + App.GlbStr.Group + ": " + Group.GROUP_DESC + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                            del = true;
                    }
                }
                else
                {
                    if (frmMain.GetConfirmation(lbGroups.SelectedItems.Count.ToString() + " " + App.GlbStr.GroupWillDeleted + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                        del = true;
                }

                if (del)
                {
                    // Iterates the ListBox's live selection; nothing in the loop changes the
                    // selection.
                    foreach (GARROLIA_ResourceGroup Group in lbGroups.SelectedItems)
                    {
                        if (!GARROLIA_Util.IsFactoryRightGroup(Group.GROUP_NAME))
                        {
                            DAL.P_TBL_RESOURCE_GRP_DELETE(Group.GID, Group.RGID, App.LoggedUser.GID, App.LoggedUser.OID);
                        }
                    }
                }
            }

            LoadGroups();
            lbGroups.SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.GroupList);
        }

        /// <summary>
        /// Leaves delete mode without deleting anything: the selection is cleared before single
        /// selection is restored.
        /// </summary>
        private void btnDeleteCancel_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.GroupList);
            lbGroups.SelectedItems.Clear();
            lbGroups.SelectionMode = SelectionMode.Single;
        }

        /// <summary>
        /// SelectAll works here because delete mode has switched the list to multiple selection.
        /// </summary>
        private void btnDeleteSelAll_Click(object sender, RoutedEventArgs e)
        {
            lbGroups.SelectAll();
        }

        private void btnDeleteSelNone_Click(object sender, RoutedEventArgs e)
        {
            lbGroups.SelectedItems.Clear();
        }

        #endregion Delete
        #region Check / Uncheck

        /// <summary>
        /// Bekészletezés
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                // Each checkbox's DataContext is its KeyItem from ResList, so its RES_NAME
                // identifies the right.
                KeyItem key = (KeyItem)((CheckBox)sender).DataContext;
                RightsConfigAdd(key.RES_NAME);
            }
        }

        /// <summary>
        /// Bekészlet visszavonás
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightCheckBox_UnChecked(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                // Same lookup as the checked handler; the right's name drives which dependent
                // rights are cleared.
                KeyItem key = (KeyItem)((CheckBox)sender).DataContext;
                RightsConfigRemove(key.RES_NAME);
            }
        }

        /// <summary>
        /// Adott jogosultság hozzáadása esetén automatikusan további jogosultságok hozzáadása
        /// </summary>
        /// <param name="RightName"></param>
        private void RightsConfigAdd(String RightName)
        {
            GARROLIA_UserRight right = frmMain.GetUserRight(RightName);
            
            //ha semmit nem checkoltunk, akkor a lista legelso elemet bekeszi
            KeyItem subKeyNoSelectedFirst = ResList.FirstOrDefault(k => k.RES_NAME == GARROLIA_UserRight.R_Terminal_Login.ToString());
            KeyItem subKeyValuesFirstBroken = ResList.FirstOrDefault(k => k.RES_NAME == GARROLIA_UserRight.R_Web_Login.ToString());
            // Both login entries must exist in ResList for this to apply; the rule runs whichever
            // right was checked.
            if((subKeyNoSelectedFirst != null && subKeyValuesFirstBroken != null) && (subKeyNoSelectedFirst.Selected == false && subKeyValuesFirstBroken.Selected == false))
            {
                subKeyNoSelectedFirst.Selected = true;
            }

            switch (right)
            {
                case GARROLIA_UserRight.R_Owners_EDIT:
                    SetRightInConfig(GARROLIA_UserRight.R_Owners_VIEW, true); break;
                case GARROLIA_UserRight.R_Owners_ADD:
                    SetRightInConfig(GARROLIA_UserRight.R_Owners_VIEW, true); break;
                case GARROLIA_UserRight.R_Owners_RIGHTS:
                    SetRightInConfig(GARROLIA_UserRight.R_Owners_VIEW, true); break;
                // Needs two levels of parent, e.g. checking R_Sel_Owners_EDT also selects
                // R_Owners_VIEW and R_Owners_EDIT.
                case GARROLIA_UserRight.R_Sel_Owners_EDT:
                    SetRightInConfig(GARROLIA_UserRight.R_Owners_VIEW, true);
                    SetRightInConfig(GARROLIA_UserRight.R_Owners_EDIT, true); break;
                //Jogosultság csoport ablak megjelenítése: Jogosultság csoportok listája
                case GARROLIA_UserRight.R_RiGroups_EDIT:
                    SetRightInConfig(GARROLIA_UserRight.R_RiGroups_VIEW, true); break;
                case GARROLIA_UserRight.R_Groups_RIGHTS:
                    SetRightInConfig(GARROLIA_UserRight.R_Groups_VIEW, true); break;
                case GARROLIA_UserRight.R_Groups_MEMBERS:
                    SetRightInConfig(GARROLIA_UserRight.R_Groups_VIEW, true); break;
                case GARROLIA_UserRight.R_Keys_EDIT:
                    SetRightInConfig(GARROLIA_UserRight.R_Keys_VIEW, true); break;
                case GARROLIA_UserRight.R_TRest_EDIT:
                    SetRightInConfig(GARROLIA_UserRight.R_TRest_VIEW, true); break;
                // Booking depends on web login rather than on a view right.
                case GARROLIA_UserRight.R_Booking:
                    SetRightInConfig(GARROLIA_UserRight.R_Web_Login, true); break;

                //Beállítások  - Info: Beállítások listája
                case GARROLIA_UserRight.R_ST_Info:
                case GARROLIA_UserRight.R_ST_Cabinet:
                case GARROLIA_UserRight.R_ST_Network:
                case GARROLIA_UserRight.R_ST_Database:
                case GARROLIA_UserRight.R_ST_Commands:
                case GARROLIA_UserRight.R_ST_Sync:
                case GARROLIA_UserRight.R_ST_Support:
                case GARROLIA_UserRight.R_ST_Language:
                case GARROLIA_UserRight.R_ST_System:
                    SetRightInConfig(GARROLIA_UserRight.R_Setup, true); break;
            }
        }

        /// <summary>
        /// Mirror of RightsConfigAdd: unchecking a parent clears every right that depends on it.
        /// For example, unchecking R_Owners_VIEW clears R_Owners_EDIT, R_Owners_ADD,
        /// R_Owners_RIGHTS and R_Sel_Owners_EDT. Unchecking R_Terminal_Login has no case, so the
        /// login rule in RightsConfigAdd is not enforced here.
        /// </summary>
        private void RightsConfigRemove(String RightName)
        {
            GARROLIA_UserRight right = frmMain.GetUserRight(RightName);
            switch (right)
            {
                case GARROLIA_UserRight.R_Web_Login:
                    SetRightInConfig(GARROLIA_UserRight.R_Booking, false); break;
                case GARROLIA_UserRight.R_Owners_VIEW:
                    SetRightInConfig(GARROLIA_UserRight.R_Owners_EDIT, false);
                    SetRightInConfig(GARROLIA_UserRight.R_Owners_ADD, false);
                    SetRightInConfig(GARROLIA_UserRight.R_Owners_RIGHTS, false);
                    SetRightInConfig(GARROLIA_UserRight.R_Sel_Owners_EDT, false); break;
                case GARROLIA_UserRight.R_Owners_EDIT:
                    SetRightInConfig(GARROLIA_UserRight.R_Sel_Owners_EDT, false); break;
                case GARROLIA_UserRight.R_Groups_VIEW:
                    SetRightInConfig(GARROLIA_UserRight.R_Groups_RIGHTS, false);
                    SetRightInConfig(GARROLIA_UserRight.R_Groups_MEMBERS, false); break;
                case GARROLIA_UserRight.R_Keys_VIEW:
                    SetRightInConfig(GARROLIA_UserRight.R_Keys_EDIT, false); break;
                case GARROLIA_UserRight.R_TRest_VIEW:
                    SetRightInConfig(GARROLIA_UserRight.R_TRest_EDIT, false); break;
                //Jogosultság csoport ablak megjelenítése: Jogosultság csoportok listája
                case GARROLIA_UserRight.R_RiGroups_VIEW:
                    SetRightInConfig(GARROLIA_UserRight.R_RiGroups_EDIT, false); break;

                //Beállítások: Beállítások listájanak megjelenítése
                case GARROLIA_UserRight.R_Setup:
                    SetRightInConfig(GARROLIA_UserRight.R_ST_Info, false);
                    SetRightInConfig(GARROLIA_UserRight.R_ST_Cabinet, false);
                    SetRightInConfig(GARROLIA_UserRight.R_ST_Network, false);
                    SetRightInConfig(GARROLIA_UserRight.R_ST_Database, false);
                    SetRightInConfig(GARROLIA_UserRight.R_ST_Commands, false);
                    SetRightInConfig(GARROLIA_UserRight.R_ST_Sync, false);
                    SetRightInConfig(GARROLIA_UserRight.R_ST_Support, false);
                    SetRightInConfig(GARROLIA_UserRight.R_ST_Language, false);
                    SetRightInConfig(GARROLIA_UserRight.R_ST_System, false);
                    break;
            }
        }

        /// <summary>
        /// Looks the right up by its enum name; a name not in ResList is ignored, and setting an
        /// already equal value changes nothing.
        /// </summary>
        private void SetRightInConfig(GARROLIA_UserRight Right, bool Val)
        {
            string RightName = Right.ToString();
            KeyItem subKey = ResList.FirstOrDefault(k => k.RES_NAME == RightName);
            if (subKey != null)
                subKey.Selected = Val;
        }

        #endregion Check / Uncheck
        #region Member Check / Uncheck

        /// <summary>
        /// For the group named "TERMINAL_ADMIN", re-checks the row whose CID is 1 right after it is
        /// unchecked through its checkbox, so that card cannot be removed from this group from the
        /// panel. AktGroup must be set, since GROUP_NAME is read without a null check.
        /// </summary>
        private void MemberCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (AktGroup.GROUP_NAME == "TERMINAL_ADMIN")
            {
                if (sender != null)
                {
                    CheckBox chk = (CheckBox)sender;
                    if (((P_WEB_AC_WITH_OWNERS_GETALLResult)chk.DataContext).CID == 1)
                        chk.IsChecked = true;
                }
            }
        }

        #endregion Member Check / Uncheck
        #region Selected owners

        /// <summary>
        /// Reads the in-memory checkbox state, not the database; ShowPanel calls LoadAktGroupRights
        /// first, so there it reflects saved rights. A right missing from ResList counts as not
        /// held.
        /// </summary>
        private bool ActGroupHasRight(GARROLIA_UserRight right)
        {
            bool result = false;
            KeyItem KItem = ResList.FirstOrDefault(k => k.RES_NAME == right.ToString());
            if (KItem != null)
                result = KItem.Selected;
            return result;
        }

        /// <summary>
        /// Same handoff as LoadMembers: pager state is copied into OwnerLoadParams and flagged, and
        /// the worker is started only when idle.
        /// </summary>
        private void LoadOwners()
        {
            dplSelectedOwnerRefresh.Visibility = Visibility.Visible;
            OwnerLoadParams.PageIndex = pgrSelectedOwners.ActPage;
            OwnerLoadParams.RowCnt = pgrSelectedOwners.RowCnt;
            OwnerLoadParams.SearchStr = pgrSelectedOwners.Filter;
            OwnerLoadParams.NeedRefresh = true;
            if (!bwOwnerTransfer.IsBusy)
                bwOwnerTransfer.RunWorkerAsync();
        }

        /// <summary>
        /// Same request-coalescing pattern as InitMemberTransfer. The search text is trimmed and
        /// the status "A" is passed to the owner query.
        /// </summary>
        private void InitSelectedOwnerTransfer()
        {
            if (bwOwnerTransfer != null) return;

            bwOwnerTransfer = new BackgroundWorker();
            bwOwnerTransfer.WorkerSupportsCancellation = true;
            bwOwnerTransfer.DoWork += delegate(object s, DoWorkEventArgs args)
            {
                Thread.Sleep(10);
                // Clearing the flag before each query lets a LoadOwners call during the query
                // trigger one more pass, so the last requested page wins.
                while (OwnerLoadParams.NeedRefresh)
                {
                    OwnerLoadParams.NeedRefresh = false;
                    TmpOwnerList = DAL.P_WEB_OWNER_GETALL(OwnerLoadParams.RowCnt, OwnerLoadParams.PageIndex, null, null, OwnerLoadParams.SearchStr.Trim(), null, null, "A");
                }
            };

            bwOwnerTransfer.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs args)
            {
                // A request that arrived after the loop ended restarts the worker before the list
                // is updated.
                if (OwnerLoadParams.NeedRefresh)
                {
                    bwOwnerTransfer.RunWorkerAsync();
                    return;
                }
                if (args.Error != null)
                {
                    dplSelectedOwnerRefresh.Visibility = Visibility.Collapsed;
                    frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                // The total for the pager comes from the first row's TOTALROWCNT; an empty page
                // means zero owners match.
                if (TmpOwnerList.Count > 0)
                {
                    pgrSelectedOwners.TotalRowCnt = (int)TmpOwnerList[0].TOTALROWCNT;
                }
                else
                {  //0. ha nincs az SP-ban, akkor az a lekérdezés nulla rekordot hoz vissza, ezt ez a buborék kezeli le 
                    pgrSelectedOwners.TotalRowCnt = 0;
                }
                OwnerList.RefreshList(TmpOwnerList);
                dplSelectedOwnerRefresh.Visibility = Visibility.Collapsed;
            };
        }

        /// <summary>
        /// Runs after the owner page is replaced, so the saved selections are marked against the
        /// rows shown.
        /// </summary>
        void OwnerList_OnRefreshFinshed(AdvObservableCollection<P_WEB_OWNER_GETALLResult> sender)
        {
            LoadSelectedOwnersofRightGroup();
        }

        private void pgrSelectedOwners_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
        {
            LoadOwners();
        }

        private void btnSelectedOwnersMenuBack_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Selector);
        }

        private void btnSelectedOwnersMenuSave_Click(object sender, RoutedEventArgs e)
        {
            SaveActRGroupSelectedOwners();
            ShowPanel(PanelType.Selector);
        }

        private void btnSelectedOwnersMenuAll_Click(object sender, RoutedEventArgs e)
        {
            SetAllSelectedOwnerState(true);
        }

        private void btnSelectedOwnersMenuNone_Click(object sender, RoutedEventArgs e)
        {
            SetAllSelectedOwnerState(false);
        }

        private void SetAllSelectedOwnerState(bool State)
        {
            foreach (P_WEB_OWNER_GETALLResult Owner in OwnerList)
                Owner.Selected = State;
        }

        /// <summary>
        /// Save selected owners
        /// </summary>
        private void SaveActRGroupSelectedOwners()
        {
            if (AktGroup == null) return;

            foreach (P_WEB_OWNER_GETALLResult Owner in OwnerList)
            {
                string status = (Owner.Selected == false) ? "T" : "A";
                DAL.P_TBL_L_RES_GRP_OWNER_ADD(AktGroup.GID, AktGroup.RGID, Owner.GID.Value, Owner.OID.Value, App.LoggedUser.GID, App.LoggedUser.OID, status);
            }
        }

        /// <summary>
        /// Called by ShowPanel when the group's saved rights lack R_Sel_Owners_EDT; removes every
        /// owner selection stored for AktGroup.
        /// </summary>
        private void DeleteActRightgroupSelectedOwners()
        {
            if (AktGroup != null)
            {
                DAL.P_TBL_L_RES_GRP_OWNER_DEL_BY_RGROUP(AktGroup.GID, AktGroup.RGID, App.LoggedUser.GID, App.LoggedUser.OID);
            }
        }

        /// <summary>
        /// Clears every owner flag on the page, then sets those whose GID equals the saved GID_OID
        /// and whose OID matches. Saved owners not on this page are skipped. It does nothing while
        /// AktGroup is null.
        /// </summary>
        private void LoadSelectedOwnersofRightGroup() {

            if (AktGroup == null) return;

            SetAllSelectedOwnerState(false);
            List<P_TBL_L_RES_GRP_OWNER_GETALLResult> SelectedOwners = DAL.P_TBL_L_RES_GRP_OWNER_GETALL(AktGroup.GID, AktGroup.RGID, null, null, "A");
            foreach (P_TBL_L_RES_GRP_OWNER_GETALLResult SelectedOwner in SelectedOwners)
            {
                P_WEB_OWNER_GETALLResult OwnerChk = OwnerList.FirstOrDefault(o => o.GID == SelectedOwner.GID_OID && o.OID == SelectedOwner.OID);
                if (OwnerChk != null)
                    OwnerChk.Selected = true;
            }
        }
        #endregion Selected owners

    }//End Class PageRightGr
}
