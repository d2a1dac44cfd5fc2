/*
 * Lets the user pick which access codes belong to the current resource group held in
 * App.ActResourceGroup. The group's member cards are loaded once in the constructor. The paged
 * list of access codes with owners is fetched on a BackgroundWorker and shown in lbMemberSelector,
 * and after each refresh the rows that are already members are ticked. Checking or unchecking a
 * row reports the change to the group through SetMemberAC, and Save passes the group's members to
 * SaveMemberACs before returning to the group edit page.
 */
using EVLELOR;
using EVLELOR.Common;
using EVLELOR.DataContexts;
using GARROLIA_Term.Common;
using GARROLIA_Term.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Group
{
    /// <summary>
    /// Interaction logic for pageGroupMembers.xaml
    /// </summary>
    public partial class pageGroupMembers : Page
    {
        AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult> MembersList = new AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult>();
        /// <summary>
        /// Filled on the worker thread and read by the completion handler on the UI thread.
        /// </summary>
        List<P_WEB_AC_WITH_OWNERS_GETALLResult> TmpMembersList = new List<P_WEB_AC_WITH_OWNERS_GETALLResult>();
        /// <summary>
        /// Holds the paging parameters and the NeedRefresh flag shared by LoadMembers and the
        /// worker.
        /// </summary>
        GetListParams MemberListParams = new GetListParams();

        BackgroundWorker bwMemberTransfer = null;

        public pageGroupMembers()
        {
            InitializeComponent();
            InitMemberTransfer();
            App.ActResourceGroup.LoadMemberCards("A");
            pgrMembers.AutoHide = true;
            // The pager handler is attached once here for the page's lifetime, while the list
            // setup below runs on every Loaded event.
            pgrMembers.OnPagerChanged += pgrMembers_OnPagerChanged;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {            
            // Each load resets the pager to the first page with an empty filter and
            // GS.MemberListCnt rows per page.
            pgrMembers.RowCnt = GS.MemberListCnt;
            pgrMembers.ActPage = 1;
            pgrMembers.Filter = "";
            MemberListParams.RowCnt = GS.MemberListCnt;

            lbMemberSelector.DataContext = MembersList;
            MembersList.OnRefreshFinshed += MembersList_OnRefreshFinshed;

            LoadMembers();
        }

        private void InitMemberTransfer()
        {
            if (bwMemberTransfer != null) return;
            bwMemberTransfer = new BackgroundWorker();
            bwMemberTransfer.WorkerSupportsCancellation = true;
            bwMemberTransfer.DoWork += (a, b) =>
            {                
                Thread.Sleep(10);
                // A flag raised during a query causes one more query with the newest parameters,
                // so only the latest page is kept.
                while (MemberListParams.NeedRefresh)
                {
                    MemberListParams.NeedRefresh = false;
                    TmpMembersList = GARROLIA_AccessCode.GetListWithUser(MemberListParams);
                }
            };
            bwMemberTransfer.RunWorkerCompleted += (a, b) =>
            {
                // A request that arrived after the loop ended restarts the worker instead of
                // showing the older rows.
                if (MemberListParams.NeedRefresh)
                {
                    bwMemberTransfer.RunWorkerAsync();
                    return;
                }
                if (b.Error != null)
                {
                    dplMembersRefresh.Visibility = Visibility.Hidden;
                    frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                // Each row carries the total count, so it is read from the first row; an empty
                // page gives 0.
                if (TmpMembersList.Count > 0)
                {
                    pgrMembers.TotalRowCnt = TmpMembersList[0].TOTALROWCNT.Value;
                }
                else
                {
                    pgrMembers.TotalRowCnt = 0;
                }
                MembersList.RefreshList(TmpMembersList);
                dplMembersRefresh.Visibility = Visibility.Hidden;
            };
        }

        private void MembersList_OnRefreshFinshed(AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult> sender)
        {
            ShowAktGroupMembers();
        }

        private void LoadMembers()
        {
            dplMembersRefresh.Visibility = Visibility.Visible;
            MemberListParams.PageIndex = pgrMembers.ActPage;
            MemberListParams.RowCnt = pgrMembers.RowCnt;
            MemberListParams.SearchStr = pgrMembers.Filter;
            MemberListParams.NeedRefresh = true;

            if (!bwMemberTransfer.IsBusy)
            {
                bwMemberTransfer.RunWorkerAsync();
            }
        }

        private void ShowAktGroupMembers()
        {
            // Loops over whichever set is smaller: with 3 member markers and 20 rows it searches
            // the rows once per marker (3 searches) instead of calling IsMember 20 times. In this
            // branch only markers with DelStat "A" are matched.
            if (App.ActResourceGroup.MemberACs.Count < MembersList.Count)
            {
                foreach (GARROLIA_AC_Marker ACM in App.ActResourceGroup.MemberACs)
                {
                    if (ACM.DelStat == "A")
                    {
                        P_WEB_AC_WITH_OWNERS_GETALLResult FoundItem = MembersList.FirstOrDefault(a => a.GID_OID == ACM.GID_OID && a.OID == ACM.OID && a.GID_CID == ACM.GID_CID && a.CID == ACM.CID);
                        if (FoundItem != null)
                        {
                            // This method only sets Selected to true; it never clears it.
                            FoundItem.Selected = true;
                        }
                    }
                }
            }
            else
            {
                foreach (P_WEB_AC_WITH_OWNERS_GETALLResult MemItem in MembersList)
                {
                    if (App.ActResourceGroup.IsMember(MemItem.GID_OID.Value, MemItem.OID.Value, MemItem.GID_CID.Value, MemItem.CID.Value))
                    {
                        MemItem.Selected = true;
                    }
                }
            }
        }

        #region EVENTS
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.GroupEdit);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // If SaveMemberACs returns false the page stays open with the current selection.
            if (App.ActResourceGroup.SaveMemberACs(App.LoggedUser))
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.GroupEdit);
            }
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SetAllMembersState(true);
        }

        private void btnSelectNone_Click(object sender, RoutedEventArgs e)
        {
            SetAllMembersState(false);
        }

        private void pgrMembers_OnPagerChanged(Pager sender, PagerArgs args)
        {
            LoadMembers();
        }

        /// <summary>
        /// Only the rows of the current page change; members on other pages are left as they are.
        /// </summary>
        private void SetAllMembersState(bool State)
        {
            foreach (P_WEB_AC_WITH_OWNERS_GETALLResult MemItem in MembersList)
            {
                MemItem.Selected = State;
            }
        }

        private void MemberCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                // The row's data item comes from the checkbox's DataContext, so the checkbox must
                // sit in a row bound to P_WEB_AC_WITH_OWNERS_GETALLResult.
                CheckBox ChkB = (CheckBox)sender;
                P_WEB_AC_WITH_OWNERS_GETALLResult MemItem = (P_WEB_AC_WITH_OWNERS_GETALLResult)ChkB.DataContext;

                // The int casts need all four nullable keys to have values; "A" is the same code
                // ShowAktGroupMembers treats as an active marker.
                App.ActResourceGroup.SetMemberAC((int)MemItem.GID_OID, (int)MemItem.OID, (int)MemItem.GID_CID, (int)MemItem.CID, "A");
            }
        }

        private void MemberCheckBox_UnChecked(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                CheckBox ChkB = (CheckBox)sender;
                P_WEB_AC_WITH_OWNERS_GETALLResult MemItem = (P_WEB_AC_WITH_OWNERS_GETALLResult)ChkB.DataContext;

                // Unchecking passes the code "T" for the same four keys.
                App.ActResourceGroup.SetMemberAC((int)MemItem.GID_OID, (int)MemItem.OID, (int)MemItem.GID_CID, (int)MemItem.CID, "T");
            }
        }
        #endregion EVENTS
    }
}
