/*
 * Lets the user choose which resources of types "2,3" belong to the edited account's own resource
 * group, shown one page at a time. Page_Loaded loads that group and, when warnings are on, the
 * resources already used elsewhere, then calls LoadResources. LoadResources copies the pager's
 * page, size and filter into ResListParams and starts a BackgroundWorker that fetches the page
 * into TmpResList. On completion the page goes into ResList, whose refresh event marks each row
 * selected when the group already has a right to it. Checking or unchecking a row records "A" or
 * "T" in the group, and Save writes the group and its resources.
 */
using EVLELOR;
using EVLELOR.Common;
using EVLELOR.DataContexts;
using GARROLIA_Term.Common;
using GARROLIA_Term.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GARROLIA_Term.Pages.Menu.User
{
    public partial class pageUserAC_Resource : Page
    {
        /// <summary>
        /// Rows bound to lbKeySelector; RefreshList replaces them and then raises OnRefreshFinshed.
        /// </summary>
        private AdvObservableCollection<GARROLIA_Resource> ResList = new AdvObservableCollection<GARROLIA_Resource>();
        /// <summary>
        /// Written by the worker thread and read only in RunWorkerCompleted, which runs after
        /// DoWork has returned.
        /// </summary>
        private GARROLIA_ResourceList TmpResList = new GARROLIA_ResourceList();
        private BackgroundWorker bwResTransfer;
        /// <summary>
        /// Query state shared by the UI thread and the worker; NeedRefresh set to true means
        /// another fetch is wanted.
        /// </summary>
        private GetListParams ResListParams = new GetListParams();
        private GARROLIA_ResourceGroup ActRG = new GARROLIA_ResourceGroup();
        /// <summary>
        /// While true, ResChecked records the resource without the already-used warning.
        /// </summary>
        private Boolean SelectingAll;
        private Boolean Loading;
        private String LBR = Environment.NewLine;
        /// <summary>
        /// Static, so a list loaded for one edited user stays in place until LoadUsedResources runs
        /// again.
        /// </summary>
        public static List<P_TRM_GET_USED_RESOURCESResult> UsedResources;

        public pageUserAC_Resource()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            tbInfo.Text = App.EditUser.FULLNAME + " - " + App.EditAC.CODENAME + " - " + App.GlbStr.Keyperm;
            // Must run before LoadResources, which reads bwResTransfer.IsBusy.
            InitResTransfer();
            GetResourceGroup();
            ResListParams.SearchStr = "";
            ResListParams.NeedRefresh = false;
            ResListParams.PageIndex = 1;
            ResListParams.RowCnt = GS.ResourceListCnt;
            pgrKeys.RowCnt = ResListParams.RowCnt;
            pgrKeys.ActPage = ResListParams.PageIndex;
            pgrKeys.AutoHide = true;
            // With warnings off, IsResAlreadyUsed only sees a list left from an earlier load, or
            // none.
            if (GS.MultiRightWarn)
            {
                LoadUsedResources();
            }
            // Subscribed before the first load so that the first page also gets its selection
            // marks.
            ResList.OnRefreshFinshed += ResList_OnRefreshFinshed;
            lbKeySelector.DataContext = ResList;
            LoadResources();
        }

        private void GetResourceGroup()
        {
            // ActRG is the group that the check boxes edit and that Save writes.
            App.EditAC.LoadOwnResourceGroup();
            ActRG = App.EditAC.OwnResourceGroup;
            ActRG.LoadResources(null, "A");
        }

        private void ResList_OnRefreshFinshed(AdvObservableCollection<GARROLIA_Resource> sender)
        {
            ShowAktAC_ResRights();
        }

        private void InitResTransfer()
        {
            pgrKeys.AutoHide = true;
            // A repeated Page_Loaded reuses the worker instead of adding its handlers a second
            // time.
            if (bwResTransfer != null)
                return;

            bwResTransfer = new BackgroundWorker();
            bwResTransfer.WorkerSupportsCancellation = true;

            bwResTransfer.DoWork += (a, b) =>
            {
                Thread.Sleep(10);
                String R_TYPE = "2,3";
                Int32? GID = App.LoggedUser.GID;
                Int32? OID = App.LoggedUser.OID;
                Int32? RG_ID = 0;

                // Admins fetch across all GID and OID values; other users are limited to their
                // own. RG_ID stays 0 unless the edited user's OID is 1.
                if (App.LoggedUser.UserRights.rgtTerminalAdmin || App.LoggedUser.UserRights.rgtWebAdmin)
                {
                    GID = null;
                    OID = null;
                }

                if (App.EditUser.OID == 1)
                {
                    RG_ID = null;
                }

                // A request made during a fetch sets NeedRefresh again, so the loop fetches once
                // more with the newer parameters. If pages 2 and then 3 are asked for quickly,
                // page 2 is fetched, the flag is found true again, and page 3 is fetched.
                while (ResListParams.NeedRefresh)
                {
                    ResListParams.NeedRefresh = false;
                    TmpResList = GARROLIA_Resource.GetList(null, null, ResListParams.RowCnt, ResListParams.PageIndex, ResListParams.SearchStr, R_TYPE, GID, OID, RG_ID, null, null, null, null, "A");
                }
            };

            bwResTransfer.RunWorkerCompleted += (a, b) =>
            {
                // Catches a request that arrived after the loop ended, so the worker restarts
                // instead of showing an outdated page.
                if (ResListParams.NeedRefresh)
                {
                    bwResTransfer.RunWorkerAsync();
                    return;
                }
                // On error the spinner is hidden and the message is shown; ResList keeps its
                // previous rows.
                if (b.Error != null)
                {
                    dplKeyRefresh.Visibility = Visibility.Hidden;
                    frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                if (TmpResList.Resources.Count > 0)
                {
                    pgrKeys.TotalRowCnt = TmpResList.TotalRowCnt;
                }
                else
                {
                    pgrKeys.TotalRowCnt = 0;
                }

                // Raises OnRefreshFinshed, which marks the rows through ShowAktAC_ResRights.
                ResList.RefreshList(TmpResList.Resources);
                dplKeyRefresh.Visibility = Visibility.Hidden;
            };
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Settings);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // If Save throws, the exception leaves this handler before the navigation runs.
            Save();
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Settings);
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SelectAllRes();
        }

        private void btnSelectNone_Click(object sender, RoutedEventArgs e)
        {
            UnSelectAllRes();
        }

        private void pgrKeys_OnPagerChanged(Controls.Pager sender, PagerArgs args)
        {
            LoadResources();
        }

        private void LoadUsedResources()
        {
            try
            {
                // On failure the error is shown and UsedResources keeps its previous value.
                UsedResources = DAL.P_TRM_GET_USED_RESOURCES(App.EditUser.GID, App.EditUser.OID);
            }

            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void ResChecked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            GARROLIA_Resource res = (GARROLIA_Resource)cb.DataContext;

            // The warning applies only to boxes the user checks; rows selected by code bypass it
            // through the Loading or SelectingAll flags.
            if (GS.MultiRightWarn && !Loading && !SelectingAll)
            {
                Int32 R_GID = res.GID;
                Int32 RID = res.RID;
                String RNAME = res.NAME;

                if (IsResAlreadyUsed(R_GID, RID))
                {
                    if (frmMain.GetConfirmation(RNAME + LBR +
                        App.GlbStr.Boxalreadyoccupi + LBR + App.GlbStr.Wanttoassignit, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tNo)
                    {
                        // Declining unchecks the box, and no "A" status is recorded for this
                        // resource.
                        cb.IsChecked = false;
                    }

                    else
                    {
                        cb.IsChecked = true;
                        ActRG.SetResource(res.GID, res.RID, "A");
                    }
                }
                else
                {
                    cb.IsChecked = true;
                    ActRG.SetResource(res.GID, res.RID, "A");
                }
            }
            else
            {
                cb.IsChecked = true;
                ActRG.SetResource(res.GID, res.RID, "A");
            }
        }

        /// <summary>
        /// Returns true only when the list exists, is not empty and has a row whose GID_RID equals
        /// R_GID and whose RID equals RID.
        /// </summary>
        private Boolean IsResAlreadyUsed(Int32 R_GID, Int32 RID)
        {
            Boolean Res = false;

            if (UsedResources != null)
            {
                if (UsedResources.Count > 0)
                {
                    P_TRM_GET_USED_RESOURCESResult row = UsedResources.Find(r => r.GID_RID == R_GID && r.RID == RID);

                    if (row != null)
                        Res = true;
                }
            }

            return Res;
        }

        private void ResCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox cb;
            cb = (CheckBox)sender;
            GARROLIA_Resource res = (GARROLIA_Resource)cb.DataContext;
            // "T" is the status recorded for a resource taken out of the group.
            ActRG.SetResource(res.GID, res.RID, "T");
        }

        private void UnSelectAllRes()
        {
            // No flag is needed here, because unchecking never shows the warning.
            foreach (GARROLIA_Resource item in ResList)
                item.Selected = false;
        }

        private void SelectAllRes()
        {
            // Keeps ResChecked from asking about each row this loop checks, and is cleared once
            // the loop ends.
            SelectingAll = true;
            foreach (GARROLIA_Resource item in ResList)
                item.Selected = true;
            SelectingAll = false;
        }

        private void LoadResources()
        {
            dplKeyRefresh.Visibility = Visibility.Visible;
            ResListParams.PageIndex = pgrKeys.ActPage;
            ResListParams.RowCnt = pgrKeys.RowCnt;
            ResListParams.SearchStr = pgrKeys.Filter;
            // When the worker is busy, no second run is started; the flag set here is picked up by
            // its loop or by its completion handler.
            ResListParams.NeedRefresh = true;

            if (!bwResTransfer.IsBusy)
                bwResTransfer.RunWorkerAsync();
        }

        private void ShowAktAC_ResRights()
        {
            // Stops ResChecked from warning about resources the group already holds.
            Loading = true;
            foreach (GARROLIA_Resource item in ResList)
            {
                item.Selected = ActRG.HasRightToResource(item.GID, item.RID);
            }
            // The check boxes of the new rows are bound in the next layout pass, so the flag stays
            // set until that has run.
            Dispatcher.BeginInvoke(new Action(() => Loading = false), System.Windows.Threading.DispatcherPriority.Loaded);
        }

        private void Save()
        {
            // A negative RGID marks a group not yet saved. Its properties are saved first, then
            // P_TBL_L_RIGHTS_ADD links it to the edited account and user using ActRG.GID and
            // ActRG.RGID as they stand after that save.
            if (ActRG.RGID < 0)
            {
                ActRG.SaveProperties(App.LoggedUser);
                DAL.P_TBL_L_RIGHTS_ADD(App.EditAC.GID, App.EditAC.CID, App.EditUser.GID, App.EditUser.OID, ActRG.GID, ActRG.RGID, App.LoggedUser.GID, App.LoggedUser.OID);
            }

            // Runs in every case, whether or not the group was new.
            ActRG.SaveResources(App.LoggedUser);
        }
    }
}
