/*
 * Lists resource groups of one type, filtered by a text box, and is the starting point for
 * creating, editing and deleting them. LoadGroups fetches on a BackgroundWorker, and if a fetch is
 * already running it sets ReloadPending so the completion handler drops the stale result and
 * starts again. Editing or creating puts a group into App.ActResourceGroup before switching to the
 * edit page, which works from that shared value. Delete mode swaps panels and switches the list to
 * multiple selection until the deletion is done or cancelled.
 */
using EVLELOR;
using GARROLIA_Term.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term.Pages.Menu.Group
{
    /// <summary>
    /// Interaktionslogik für pageGroupList.xaml
    /// </summary>
    public partial class pageGroupList : System.Windows.Controls.Page
    {
        /// <summary>
        /// Line break placed between the parts of the delete confirmation texts.
        /// </summary>
        string LBR = System.Environment.NewLine;
        List<GARROLIA_ResourceGroup> TmpGroupList = new List<GARROLIA_ResourceGroup>();
        AdvObservableCollection<GARROLIA_ResourceGroup> GroupList = new AdvObservableCollection<GARROLIA_ResourceGroup>();
        GARROLIA_ResourceGroup AktGroup;
        BackgroundWorker bwGroupTransfer;
        bool ReloadPending = false;

        /// <summary>
        /// Its numeric value is sent as the type filter when fetching and stored as TYPE on new
        /// groups; it is never changed on this page.
        /// </summary>
        private GroupType AktGroupType = GroupType.Keys;

        private enum GroupType
        {
            Keys = 2,
            Permission = 3
        }

        private enum PanelType
        {
            GroupList,
            Delete
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Each of these buttons needs either groups right; double-click editing repeats the
            // same test in EditActGroup.
            btnNew.IsEnabled = App.LoggedUser.UserRights.R_Groups_RIGHTS ||
                               App.LoggedUser.UserRights.R_Groups_MEMBERS;
            btnDeleteGroup.IsEnabled = App.LoggedUser.UserRights.R_Groups_RIGHTS ||
                               App.LoggedUser.UserRights.R_Groups_MEMBERS;
            btnEdit.IsEnabled = App.LoggedUser.UserRights.R_Groups_RIGHTS ||
                               App.LoggedUser.UserRights.R_Groups_MEMBERS;

            LoadGroups();
        }

        private void InitGroupTransfer()
        {
            if (bwGroupTransfer == null)
            {
                bwGroupTransfer = new BackgroundWorker();
                bwGroupTransfer.WorkerSupportsCancellation = true;
                bwGroupTransfer.DoWork +=
                    (s, args) =>
                    {
                        Thread.Sleep(10);
                        // The filter text arrives as the worker argument, read on the UI thread
                        // when the fetch starts, so the fetch uses the filter as it was at that
                        // moment.
                        string Search = (args.Argument.ToString());
                        string TypeStr = ((int)AktGroupType).ToString();
                        TmpGroupList = GARROLIA_ResourceGroup.GetList(TypeStr, Search, "A");
                    };

                bwGroupTransfer.RunWorkerCompleted +=
                    (s, args) =>
                    {
                        // Checked before the error so that a newer request wins: the finished
                        // result, or its error, is dropped and LoadGroups restarts with the
                        // current filter. Example: typing a new filter while the old fetch runs
                        // gives one extra fetch, and only its result is shown.
                        if (ReloadPending)
                        {
                            ReloadPending = false;
                            LoadGroups();
                            return;
                        }
                        if (args.Error != null)
                        {
                            frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
                            return;
                        }
                        GroupList.RefreshList(TmpGroupList);
                    };
            }
        }

        private void LoadGroups()
        {
            // Only one fetch runs at a time; repeated calls while busy collapse into the single
            // ReloadPending flag.
            if (bwGroupTransfer.IsBusy)
            {
                ReloadPending = true;
                return;
            }
            // Clearing before the fetch leaves the list empty until RefreshList fills it.
            GroupList.Clear();
            lbGroups.DataContext = GroupList;
            bwGroupTransfer.RunWorkerAsync(tbGroupFilter.Text.Trim());
        }

        private void tbGroupFilter_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var InData = new InputData(App.GlbStr.Setfilter, tbGroupFilter.Text, tbGroupFilter.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref InData);
            tbGroupFilter.Text = InData.Value;
            LoadGroups();
        }

        private void lbGroups_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditActGroup();
        }

        private void EditActGroup()
        {
            // Double-click reaches here without passing the buttons' enabled state, so the rights
            // are tested again.
            if (!(App.LoggedUser.UserRights.R_Groups_RIGHTS ||
                  App.LoggedUser.UserRights.R_Groups_MEMBERS))
            {
                return;
            }

            object Source = lbGroups.SelectedItem;

            if (Source != null)
            {
                AktGroup = (GARROLIA_ResourceGroup)Source;
                // The group is reloaded by its GID and RGID instead of reusing the list item; if
                // that returns null the page stays where it is.
                App.ActResourceGroup = GARROLIA_ResourceGroup.Get(AktGroup.GID, AktGroup.RGID);
                if (App.ActResourceGroup != null)
                {
                    frmMain.ChangeFrameSrc(GARROLIAFrame.GroupEdit);
                }
            }
        }

        public pageGroupList()
        {
            this.InitializeComponent();
            InitGroupTransfer();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the shared group keeps a stale one from being reused; the edit page sends
            // the user back to the list when it is null.
            App.ActResourceGroup = null;
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            // New groups take the type this list shows.
            App.ActResourceGroup = GARROLIA_ResourceGroup.CreateNew();
            App.ActResourceGroup.TYPE = (int)AktGroupType;
            frmMain.ChangeFrameSrc(GARROLIAFrame.GroupEdit);
        }

        private void btnDeleteGroup_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Delete);
            // Delete mode starts with nothing selected, so an item chosen earlier for editing is
            // not deleted along with the rest.
            lbGroups.SelectionMode = SelectionMode.Multiple;
            lbGroups.SelectedItems.Clear();
        }

        private void ShowPanel(PanelType Ptype)
        {
            // Every panel is hidden first, so each mode only needs to list the panels it shows;
            // the filter stays hidden in delete mode.
            HideAllPanels();

            switch (Ptype)
            {
                case PanelType.GroupList:
                    {
                        pnlGroupList.Visibility = Visibility.Visible;
                        pnlGroupListMenu.Visibility = Visibility.Visible;
                        pnlFilter.Visibility = Visibility.Visible;
                    }
                    break;

                case PanelType.Delete:
                    {
                        pnlGroupList.Visibility = Visibility.Visible;
                        pnlDelete.Visibility = Visibility.Visible;
                        pnlDeleteMenu.Visibility = Visibility.Visible;
                    }
                    break;
            }
        }

        private void HideAllPanels()
        {
            pnlGroupList.Visibility = Visibility.Hidden;
            pnlDelete.Visibility = Visibility.Hidden;
            pnlDeleteMenu.Visibility = Visibility.Hidden;
            pnlFilter.Visibility = Visibility.Hidden;
            pnlGroupListMenu.Visibility = Visibility.Hidden;
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            EditActGroup();
        }

        private void btnDeleteCancel_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.GroupList);
            lbGroups.SelectedItems.Clear(); ;
            lbGroups.SelectionMode = SelectionMode.Single;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (lbGroups.SelectedItems.Count >= 1)
            {
                bool DoDel = false;

                // One group is named in the prompt; several are only counted, e.g. three selected
                // gives "3 " followed by the GroupWillDeleted text.
                if (lbGroups.SelectedItems.Count == 1)
                {
                    var TmpAKW = (GARROLIA_ResourceGroup)lbGroups.SelectedItems[0];
                    if (frmMain.GetConfirmation(App.GlbStr.Deletegroup + LBR +
                                                App.GlbStr.Name + ": " + TmpAKW.GROUP_NAME + LBR +
                                                App.GlbStr.Areyousure,
                                                DialogType.tYesNo,
                                                MessageType.tWarning) == MyDialogResult.tYes)
                    {
                        DoDel = true;
                    }
                }
                else
                {
                    if (frmMain.GetConfirmation(lbGroups.SelectedItems.Count.ToString() + " " + App.GlbStr.GroupWillDeleted + LBR +
                                                App.GlbStr.Areyousure,
                                                DialogType.tYesNo,
                                                MessageType.tWarning) == MyDialogResult.tYes)
                    {
                        DoDel = true;
                    }
                }

                if (DoDel)
                {
                    // Deletes run before LoadGroups, which clears GroupList and with it the items
                    // the selection refers to.
                    foreach (GARROLIA_ResourceGroup TmpWat in lbGroups.SelectedItems)
                    {
                        TmpWat.Delete(App.LoggedUser);
                    }
                }
            }

            // Runs even with nothing selected or a declined prompt, so leaving delete mode always
            // restores single selection and the normal panels.
            LoadGroups();
            lbGroups.SelectionMode = SelectionMode.Single;
            ShowPanel(PanelType.GroupList);
        }

        private void btnDeleteSelAll_Click(object sender, RoutedEventArgs e)
        {
            lbGroups.SelectAll();
        }

        private void btnDeleteSelNone_Click(object sender, RoutedEventArgs e)
        {
            lbGroups.SelectedItems.Clear();
        }
    }
}
