/*
 * Lists resource groups of type AktGroupType that match a text filter. Users with R_RiGroups_EDIT
 * can create, rename and delete groups, or open one for editing. A BackgroundWorker fetches the
 * list and adds each group to the bound GroupList through the dispatcher. A reload requested while
 * the worker runs cancels it and sets ReloadPending, so the completion handler starts a fresh
 * load. Factory right groups cannot be renamed or deleted here, and outside SyncMode.Off their
 * description gets an alias appended. Deletion switches the list to multiple selection inside a
 * separate panel.
 */
using EVLELOR;
using EVLELOR.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term.Pages.Menu.RightGroup;

/// <summary>Interaction logic for pageRightGroupList.xaml</summary>
public partial class pageRightGroupList
{
    /// <summary>
    /// Filled and consumed on the worker thread, then set to null when the run finishes.
    /// </summary>
    private List<GARROLIA_ResourceGroup> TmpGroupList = [];
    private ObservableCollection<GARROLIA_ResourceGroup> GroupList = [];
    /// <summary>
    /// Line break used to build the multi-line dialog texts.
    /// </summary>
    private string LBR => Environment.NewLine;
    /// <summary>
    /// Passed to GetList as a string and assigned as TYPE to newly created groups.
    /// </summary>
    private int AktGroupType = 3;

    private GARROLIA_ResourceGroup AktGroup;

    private BackgroundWorker bwGroupTransfer;
    /// <summary>
    /// Set by LoadGroups when it cancels a running fetch; the completion handler clears it and
    /// reloads.
    /// </summary>
    private bool ReloadPending;

    public pageRightGroupList()
    {
        InitializeComponent();
        InitGroupTransfer();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        LoadGroups();

        // The rename button is adjusted again on each selection change.
        btnNew.IsEnabled         = App.LoggedUser.UserRights.R_RiGroups_EDIT;
        btnDeleteGroup.IsEnabled = App.LoggedUser.UserRights.R_RiGroups_EDIT;
        btnName.IsEnabled        = App.LoggedUser.UserRights.R_RiGroups_EDIT;
        btnEdit.IsEnabled        = App.LoggedUser.UserRights.R_RiGroups_EDIT;
    }

    private void InitGroupTransfer()
    {
        if (bwGroupTransfer != null)
        {
            return;
        }

        bwGroupTransfer = new BackgroundWorker();
        bwGroupTransfer.WorkerSupportsCancellation = true;

        bwGroupTransfer.RunWorkerCompleted += (s, args) =>
        {
            // ReloadPending is checked before Error, so a superseded run restarts without showing
            // its error.
            if (ReloadPending)
            {
                ReloadPending = false;
                LoadGroups();
                return;
            }
            if (args.Error != null)
            {
                frmMain.GetConfirmation(args.Error.Message, DialogType.tOk, MessageType.tError);
            }
        };

        bwGroupTransfer.DoWork += (s, args) =>
        {
            Thread.Sleep(10);
            // The filter arrives as the worker argument, because the TextBox can only be read on
            // the UI thread.
            string grpFilter = args.Argument.ToString();
                        
            TmpGroupList = EVLELOR.GARROLIA_ResourceGroup.GetList(AktGroupType.ToString(), grpFilter, "A");
            foreach (GARROLIA_ResourceGroup ActGrp in TmpGroupList)
            {
                // Cancellation is checked once per group, so groups added before it stay in the
                // list until the next LoadGroups clears it.
                if (bwGroupTransfer.CancellationPending)
                {
                    args.Cancel = true;
                    return;
                }

                // The alias is added only when sync mode is not Off and only to factory groups; it
                // changes the description of the fetched object.
                if (GS.ActSyncMode != SyncMode.Off)
                {
                    if (EVLELOR.Common.GARROLIA_Util.IsFactoryRightGroup(ActGrp.GROUP_NAME))
                    {
                        ActGrp.GROUP_DESC += " (" + EVLELOR.Common.GARROLIA_Util.GetAliasName(ActGrp.GID, false) + ")";
                    }
                }
                
                    // Invoke waits until the UI thread has added the item, since GroupList is
                    // bound to lbGroups and has to be changed on the UI thread.
                    Application.Current.Dispatcher.Invoke(
                    System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(delegate 
                    { 
                        GroupList.Add(ActGrp); 
                    }));
            }
            TmpGroupList = null;
        };
    }
    private void LoadGroups()
    {
        // While a fetch is running, the request becomes cancel-and-flag; the completion handler
        // then reloads with the filter text current at that time.
        if (bwGroupTransfer.IsBusy)
        {
            ReloadPending = true;
            bwGroupTransfer.CancelAsync();
            return;
        }
        // The list is cleared and rebound before each run, because the worker only adds items.
        GroupList.Clear();
        lbGroups.DataContext = GroupList;
        
        bwGroupTransfer.RunWorkerAsync(tbGroupFilter.Text.Trim());
    }

    private void tbGroupFilter_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        // Opens the filter input dialog prefilled with the current text, then reloads with
        // whatever value comes back.
        InputData Idata = new(App.GlbStr.Setfilter, tbGroupFilter.Text, tbGroupFilter.Text, "", "", InputDataType.tString, "", true);
        frmMain.GetData(ref Idata);

        tbGroupFilter.Text = Idata.Value;

        LoadGroups();
    }

    private void EditActGroup()
    {
        // Needs both the edit right and a selection; the chosen group is stored in
        // App.ActResourceGroup, which the edit pages read.
        if (App.LoggedUser.UserRights.R_RiGroups_EDIT)
        {
            if (lbGroups.SelectedItem != null)
            {
                AktGroup = (GARROLIA_ResourceGroup)lbGroups.SelectedItem;
                App.ActResourceGroup = AktGroup;
                frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupEdit);
            }
        }
    }

    #region Group Selector

    private void lbGroups_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        this.EditActGroup();
    }

    private void lbGroups_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (lbGroups.SelectedItem != null)
        {
            AktGroup = (GARROLIA_ResourceGroup)lbGroups.SelectedItem;

            // Factory groups cannot be renamed; other groups follow the user's edit right.
            if (EVLELOR.Common.GARROLIA_Util.IsFactoryRightGroup(AktGroup.GROUP_NAME))
            {
                btnName.IsEnabled = false;
            }
            else
            {
                btnName.IsEnabled = App.LoggedUser.UserRights.R_RiGroups_EDIT;
            }
        }
    }

    #endregion

    #region Group List Menu

    private void btnBack_Click(object sender, RoutedEventArgs e)
    {
        frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
    }

    private void btnNew_Click(object sender, RoutedEventArgs e)
    {
        string GroupDesc = "";
        GetGroupParams(ref GroupDesc);

        // A blank or whitespace-only name creates nothing.
        if (GroupDesc.Trim() != "")
        {
            GARROLIA_ResourceGroup newGrp = GARROLIA_ResourceGroup.CreateNew();
            newGrp.GROUP_DESC = GroupDesc;
            newGrp.TYPE = this.AktGroupType;
            newGrp.SaveProperties(App.LoggedUser);
            LoadGroups();
        }
    }

    private void btnDeleteGroup_Click(object sender, RoutedEventArgs e)
    {
        // Switches to the delete panel and lets several groups be selected, starting with none.
        ShowPanel(PanelType.Delete);
        lbGroups.SelectionMode = SelectionMode.Multiple;
        lbGroups.SelectedItems.Clear();
    }

    private void btnName_Click(object sender, RoutedEventArgs e)
    {
        if (lbGroups.SelectedItem != null)
        {
            AktGroup = (GARROLIA_ResourceGroup)lbGroups.SelectedItem;
            string GroupDesc = AktGroup.GROUP_DESC;
            GetGroupParams(ref GroupDesc);

            // The rename is saved only for a non-blank name, and the list then reloads to show it.
            if (GroupDesc.Trim() != "")
            {
                AktGroup.GROUP_DESC = GroupDesc;
                AktGroup.SaveProperties(App.LoggedUser);
                LoadGroups();
            }
        }
    }

    private void btnEdit_Click(object sender, RoutedEventArgs e)
    {
        this.EditActGroup();
    }
    #endregion

    #region Group Delete Menu

    private void btnDeleteCancel_Click(object sender, RoutedEventArgs e)
    {
        ShowPanel(PanelType.GroupList);
        lbGroups.SelectedItems.Clear();
        lbGroups.SelectionMode = SelectionMode.Single;
    }

    private void btnDelete_Click(object sender, RoutedEventArgs e)
    {
        // With one group selected, a factory group only gets a warning with no delete option; any
        // other group gets a yes/no prompt. With several selected, one prompt shows the count.
        if (lbGroups.SelectedItems.Count >= 1)
        {
            bool DeleteIt = false;
            if (lbGroups.SelectedItems.Count == 1)
            {
                GARROLIA_ResourceGroup SelectedGrp = (GARROLIA_ResourceGroup)lbGroups.SelectedItems[0];

                if (EVLELOR.Common.GARROLIA_Util.IsFactoryRightGroup(SelectedGrp.GROUP_NAME))
                {
                    frmMain.GetConfirmation(App.GlbStr.GroupCantDelete + LBR +
                                            App.GlbStr.Group + ": " + SelectedGrp.GROUP_DESC
                                            , DialogType.tOk, MessageType.tWarning);
                }
                else
                {
                    if (frmMain.GetConfirmation(App.GlbStr.Deletegroup + LBR +
                                                App.GlbStr.Group + ": " + SelectedGrp.GROUP_DESC + LBR +
                                                App.GlbStr.Areyousure
                                                , DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                    {
                        DeleteIt = true;
                    }
            }
        }
            else
            {
                if (frmMain.GetConfirmation(lbGroups.SelectedItems.Count.ToString() + " " + App.GlbStr.GroupWillDeleted + LBR +
                                            App.GlbStr.Areyousure
                                            , DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
                {
                    DeleteIt = true;
                }
            }

            if (DeleteIt)
            {
                foreach (GARROLIA_ResourceGroup SelectedGrp in lbGroups.SelectedItems)
                {
                    // Factory groups are skipped here even when selected among several, so the
                    // number actually deleted can be lower than the number shown in the prompt.
                    if (!EVLELOR.Common.GARROLIA_Util.IsFactoryRightGroup(SelectedGrp.GROUP_NAME))
                {
                    SelectedGrp.Delete(App.LoggedUser);
                    }
                }
            }
        }

        // Runs whether or not anything was deleted, and returns the list to single selection and
        // the list panel.
        LoadGroups();
        lbGroups.SelectionMode = SelectionMode.Single;
        ShowPanel(PanelType.GroupList);
    }

    private void btnDeleteSelAll_Click(object sender, RoutedEventArgs e)
    {
        // Selects every group, factory groups included; those are still skipped when deleting.
        lbGroups.SelectAll();
    }

    private void btnDeleteSelNone_Click(object sender, RoutedEventArgs e)
    {
        lbGroups.SelectedItems.Clear();
    }
    #endregion

    #region panel and param control

    
    private enum PanelType
    {
        GroupList,
        Delete
    }

    /// <summary>
    /// Csoportnév paraméter meghatározása és ellenőrzése
    /// </summary>
    private void GetGroupParams(ref string GroupDesc)
    {
        //GroupDesc-hez hozzáadja a megnevezést!
        InputData Idata = new(App.GlbStr.Name, "", GroupDesc, "", "", InputDataType.tString, "", false);
        // The dialog is prefilled with the current description and uses WriteType.FirstIsUpper;
        // the entered value goes back through the ref parameter.
        frmMain.GetData(ref Idata, WriteType.FirstIsUpper);
        GroupDesc = Idata.Value;
    }

    private void ShowPanel(PanelType Ptype)
    {
        // All panels are hidden first, then the set for the mode is shown: the group list stays
        // visible in both modes, and the filter only in list mode.
        this.HideAllPanels();

        switch (Ptype)
        {
            case PanelType.GroupList:
                this.pnlGroupList.Visibility = Visibility.Visible;
                this.pnlGroupListMenu.Visibility = Visibility.Visible;
                this.pnlFilter.Visibility = Visibility.Visible;
                break;

            case PanelType.Delete:
                this.pnlGroupList.Visibility = Visibility.Visible;
                this.pnlDelete.Visibility = Visibility.Visible;
                this.pnlDeleteMenu.Visibility = Visibility.Visible;
                break;
        }
    }

    private void HideAllPanels()
    {
        pnlGroupList.Visibility = Visibility.Collapsed;
        pnlGroupListMenu.Visibility = Visibility.Collapsed;
        pnlDelete.Visibility = Visibility.Collapsed;
        pnlDeleteMenu.Visibility = Visibility.Collapsed;
        pnlFilter.Visibility = Visibility.Collapsed;
    }

    #endregion
}
