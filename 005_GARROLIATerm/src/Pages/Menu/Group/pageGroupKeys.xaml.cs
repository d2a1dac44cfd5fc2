/*
 * Shows a paged, filterable list of resources with checkboxes and lets the user choose which of
 * them belong to the group in App.ActResourceGroup. Page loads and pager changes call LoadKeys,
 * which records the request in KeyListParams and starts a background fetch. When results arrive
 * the list is refreshed, and its OnRefreshFinshed event marks the resources the group already
 * holds. Checking or unchecking a box records the change on the group through SetResource, and
 * Save persists it with SaveResources before returning to the edit page.
 */
using EVLELOR;
using EVLELOR.Common;
using GARROLIA_Term.Common;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Group
{
    /// <summary>
    /// Interaktionslogik für pageGroupKeys.xaml
    /// </summary>
    public partial class pageGroupKeys : System.Windows.Controls.Page
    {
        /// <summary>
        /// Created once in the constructor and reused for every fetch; LoadKeys uses it without a
        /// null check.
        /// </summary>
        private BackgroundWorker bwKeyTransfer;
        AdvObservableCollection<GARROLIA_Resource> KeyList = new AdvObservableCollection<GARROLIA_Resource>();
        GARROLIA_ResourceList TmpKeyList = new GARROLIA_ResourceList();
        GetListParams KeyListParams = new GetListParams();

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The group's own links are loaded before the first fetch so that
            // ShowAktGroupResources can compare against them when the key list arrives.
            App.ActResourceGroup.LoadResources(null, "A");
            pgrKeys.RowCnt = GS.ResourceListCnt;
            pgrKeys.ActPage = 1;
            pgrKeys.Filter = "";
            lbKeySelector.DataContext = KeyList;
            KeyList.OnRefreshFinshed += KeyList_OnRefreshFinshed;
            LoadKeys();
        }

        private void KeyList_OnRefreshFinshed(AdvObservableCollection<GARROLIA_Resource> sender)
        {
            ShowAktGroupResources();
        }

        private void InitKeyTransfer()
        {
            if (bwKeyTransfer == null)
            {
                bwKeyTransfer = new BackgroundWorker();
                bwKeyTransfer.WorkerSupportsCancellation = true;
                bwKeyTransfer.DoWork +=
                    (s, args) =>
                    {
                        string ResTypes = "2,3";

                        // NeedRefresh is cleared before each fetch, so a LoadKeys call made during
                        // the fetch sets it again and the loop fetches once more with the newer
                        // page and filter.
                        while (KeyListParams.NeedRefresh)
                        {
                            KeyListParams.NeedRefresh = false;
                            TmpKeyList = GARROLIA_Resource.GetList(null, null, KeyListParams.RowCnt, KeyListParams.PageIndex, KeyListParams.SearchStr, ResTypes, null, null, 0, null, null, null, null, "A");
                        }
                    };

                bwKeyTransfer.RunWorkerCompleted +=
                    (s, args) =>
                    {
                        // A request that arrived after the loop ended restarts the worker instead
                        // of showing results that are already out of date.
                        if (KeyListParams.NeedRefresh)
                        {
                            bwKeyTransfer.RunWorkerAsync();
                            return;
                        }
                        if (args.Error != null)
                        {
                            dplKeyRefresh.Visibility = Visibility.Hidden;
                            frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                            return;
                        }
                        // The pager total comes from the same fetch as the rows, so page count and
                        // contents stay in step.
                        pgrKeys.TotalRowCnt = TmpKeyList.TotalRowCnt;
                        KeyList.RefreshList(TmpKeyList.Resources);
                        dplKeyRefresh.Visibility = Visibility.Hidden;
                    };
            }
        }

        private void LoadKeys()
        {
            dplKeyRefresh.Visibility = Visibility.Visible;
            KeyListParams.PageIndex = pgrKeys.ActPage;
            KeyListParams.RowCnt = pgrKeys.RowCnt;
            KeyListParams.SearchStr = pgrKeys.Filter;
            KeyListParams.NeedRefresh = true;

            // If the worker is busy the flag alone is enough, since the DoWork loop or the
            // completion handler picks up the new parameters.
            if (!bwKeyTransfer.IsBusy)
            {
                bwKeyTransfer.RunWorkerAsync();
            }
        }

        private void pgrKeys_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
        {
            LoadKeys();
        }

        public pageGroupKeys()
        {
            this.InitializeComponent();
            InitKeyTransfer();
            pgrKeys.AutoHide = true;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.GroupEdit);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (App.ActResourceGroup.SaveResources(App.LoggedUser))
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.GroupEdit);
            }
        }

        private void KeyCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                GARROLIA_Resource SelResource = (GARROLIA_Resource)((CheckBox)sender).DataContext;
                // Checking passes "A" and unchecking passes "T" for the same GID and RID pair.
                App.ActResourceGroup.SetResource(SelResource.GID, SelResource.RID, "A");
            }
        }

        private void KeyCheckBox_UnChecked(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                GARROLIA_Resource SelResource = (GARROLIA_Resource)((CheckBox)sender).DataContext;
                App.ActResourceGroup.SetResource(SelResource.GID, SelResource.RID, "T");
            }
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SetAllKeyState(true);
        }

        private void btnSelectNone_Click(object sender, RoutedEventArgs e)
        {
            SetAllKeyState(false);
        }

        /// <summary>
        /// Only the entries of the currently loaded page are changed.
        /// </summary>
        private void SetAllKeyState(bool State)
        {
            foreach (GARROLIA_Resource SK in KeyList)
            {
                SK.Selected = State;
            }
        }

        /// <summary>
        /// Marks visible keys that the group already holds and never clears a mark. When the group
        /// has fewer links than the page has keys, each active link (DEL_STAT "A") is looked up in
        /// the page, e.g. 3 links against 20 keys means 3 searches; otherwise every visible key is
        /// checked with HasRightToResource.
        /// </summary>
        private void ShowAktGroupResources()
        {
            if (App.ActResourceGroup.Resources.Count < KeyList.Count)
            {
                foreach (GARROLIA_Link RM in App.ActResourceGroup.Resources)
                {
                    if (RM.DEL_STAT == "A")
                    {
                        var SKey = KeyList.FirstOrDefault(r => r.GID == RM.GID && r.RID == RM.ID);
                        if (SKey != null)
                        {
                            SKey.Selected = true;
                        }
                    }
                }
            }
            else
            {
                foreach (GARROLIA_Resource SK in KeyList)
                {
                    if (App.ActResourceGroup.HasRightToResource(SK.GID, SK.RID))
                    {
                        SK.Selected = true;
                    }
                }
            }
        }
    }
}
