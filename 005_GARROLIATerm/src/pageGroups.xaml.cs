/*
 * Runs a WPF page for managing resource groups of two kinds, the keys kind and the permission
 * kind. For the chosen kind it lists the groups and lets the user create, rename, delete and edit
 * them. Editing means ticking which keys or rights and which members belong to the selected group.
 * Groups, keys and members are each fetched by their own BackgroundWorker, whose completion
 * handler pushes the results into an observable collection bound to a list box. When the key or
 * member collection finishes refreshing, the current group's stored rights or members are marked
 * on it. Saves write one row per item on the current page back through the data layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;
using EVLELOR.Common;
using EVLELOR.DataContexts;

namespace GARROLIA_Term
{
  /// <summary>
  /// Interaction logic for pageGroups.xaml
  /// </summary>
  public partial class pageGroups : Page
  {
    /// <summary>
    /// The numeric values are used directly: they are cast to Int32 and passed to the group stored
    /// procedures, so Keys is sent as 2 (or as the string "2" when listing) and Permission as 3.
    /// </summary>
    private enum GroupType
    {
      Keys = 2,
      Permission = 3
    }

    private enum PanelType
    {
      TypeSelector,
      GroupList,
      Selector,
      Members,
      KeyPermissions,
      Delete
    }

    /// <summary>
    /// Line break used to build the multi-line texts of the delete confirmation dialogs.
    /// </summary>
    private String LBR = Environment.NewLine;
    /// <summary>
    /// Group whose properties, rights and members are being edited; set from the list box selection
    /// and read by every load, save and delete helper below.
    /// </summary>
    private GARROLIA_ResourceGroup AktGroup;
    /// <summary>
    /// Written by the group worker thread and read only in its completion handler on the UI thread.
    /// </summary>
    private List<GARROLIA_ResourceGroup> TmpGroupList = new List<GARROLIA_ResourceGroup>();
    private Common.AdvObservableCollection<GARROLIA_ResourceGroup> GroupList = new Common.AdvObservableCollection<GARROLIA_ResourceGroup>();
    private GroupType AktGroupType = GroupType.Keys;

    private System.ComponentModel.BackgroundWorker bwGroupTransfer;
    /// <summary>
    /// Set when LoadGroups is called while a group fetch is still running, so the completion
    /// handler discards that result and starts a new fetch with the current filter.
    /// </summary>
    private Boolean GroupReloadPending = false;
    private System.ComponentModel.BackgroundWorker bwMemberTransfer;

    private Common.AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult> MembersList = new Common.AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult>();
    private List<P_WEB_AC_WITH_OWNERS_GETALLResult> TmpMembersList = new List<P_WEB_AC_WITH_OWNERS_GETALLResult>();
    /// <summary>
    /// Paging and search parameters shared between the UI thread, which fills them in LoadMembers,
    /// and the member worker, which reads them; NeedRefresh marks that a fetch with the latest
    /// values is still owed.
    /// </summary>
    private GetListParams MemberListParams = new GetListParams();

    /// <summary>
    /// Becomes true on any member checkbox Checked event and is cleared after each member page
    /// load, so paging only asks to save when something was ticked since.
    /// </summary>
    Boolean MemberSelectionChanged = false; 

    private System.ComponentModel.BackgroundWorker bwKeyTransfer;

    private Common.AdvObservableCollection<P_WEB_RESOURCES_GETALLResult> KeyList = new Common.AdvObservableCollection<P_WEB_RESOURCES_GETALLResult>();
    private List<P_WEB_RESOURCES_GETALLResult> TmpKeyList = new List<P_WEB_RESOURCES_GETALLResult>();
    /// <summary>
    /// Same role as MemberListParams, for the key list.
    /// </summary>
    private GetListParams KeyListParams = new GetListParams();
    private Boolean KeySelectionChanged = false;
    
    public pageGroups()
    {
      InitializeComponent();

      // The workers are created here, before Page_Loaded, which calls LoadGroups and so needs
      // bwGroupTransfer to exist.
      InitGroupTransfer();
      InitKeyTransfer();
      InitMemberTransfer();

      pgrKeys.AutoHide = true;
      pgrMembers.AutoHide = true;
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      // Setup Keys pager
      pgrKeys.RowCnt = GS.ResourceListCnt;
      // Keys start on page 1 with no filter; the pager's values are copied into KeyListParams each
      // time LoadKeys runs.
      pgrKeys.ActPage = 1;
      pgrKeys.Filter = "";
      lbKeySelector.DataContext = KeyList;
      // When the key collection has been refreshed, the current group's rights are marked on it.
      KeyList.OnRefreshFinshed += KeyList_OnRefreshFinshed;

      // Setup Members pager
      pgrMembers.RowCnt = GS.OwnerListCnt;
      pgrMembers.ActPage = 1;
      pgrMembers.Filter = "";
      lbMemberSelector.DataContext = MembersList;
      MembersList.OnRefreshFinshed += MembersList_OnRefreshFinshed;

      LoadGroups();

      // Creating, deleting, renaming and editing groups are enabled by either group right, but
      // setting keys and setting members each need their own right.
      btnNew.IsEnabled = (App.LoggedUser.UserRights.R_Groups_RIGHTS || App.LoggedUser.UserRights.R_Groups_MEMBERS);
      btnDeleteGroup.IsEnabled = (App.LoggedUser.UserRights.R_Groups_RIGHTS || App.LoggedUser.UserRights.R_Groups_MEMBERS);
      btnName.IsEnabled = (App.LoggedUser.UserRights.R_Groups_RIGHTS || App.LoggedUser.UserRights.R_Groups_MEMBERS);
      btnEdit.IsEnabled = (App.LoggedUser.UserRights.R_Groups_RIGHTS || App.LoggedUser.UserRights.R_Groups_MEMBERS);
      btnSetKeys.IsEnabled = App.LoggedUser.UserRights.R_Groups_RIGHTS;
      btnSetMember.IsEnabled = App.LoggedUser.UserRights.R_Groups_MEMBERS;
    }

    /// <summary>
    /// Runs after MembersList has been refilled: marks the current group's members on the new page,
    /// then clears the changed flag that this marking or earlier ticks may have set.
    /// </summary>
    private void MembersList_OnRefreshFinshed(Common.AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult> sender)
    {
      LoadAktGroupMembers();
      MemberSelectionChanged = false; 
    }

    /// <summary>
    /// Key counterpart of MembersList_OnRefreshFinshed: marks the group's rights on the new key
    /// page and clears KeySelectionChanged.
    /// </summary>
    private void KeyList_OnRefreshFinshed(Common.AdvObservableCollection<P_WEB_RESOURCES_GETALLResult> sender)
    {
      LoadAktGroupRights();
      KeySelectionChanged = false; 
    }

    private void InitGroupTransfer()
    {
      // Creates the worker only once; later calls leave the existing one and its handlers in
      // place.
      if (bwGroupTransfer == null)
      {
        bwGroupTransfer = new System.ComponentModel.BackgroundWorker();
        bwGroupTransfer.WorkerSupportsCancellation = true;

        // Thread main function
        bwGroupTransfer.DoWork += (s, args) =>
        {
          System.Threading.Thread.Sleep(10);

          // The filter text comes in as the worker argument, and the group kind is read from
          // AktGroupType at the moment the thread runs. For example, with Keys the procedure gets
          // "2".
          String SearchStr = (String)(args.Argument);
          Int32 GrouptypeForSP = (int)AktGroupType;
          TmpGroupList = GARROLIA_ResourceGroup.GetList(GrouptypeForSP.ToString()
                                                     , SearchStr
                                                     , "A");
        };

        // This event handler deals with the results of the background operation.
        bwGroupTransfer.RunWorkerCompleted += (a, b) =>
        {
          // A reload requested during this fetch takes priority: the fetched list is dropped,
          // including any error, and LoadGroups starts again with the current filter and type.
          if (GroupReloadPending)
          {
            GroupReloadPending = false;
            LoadGroups();
            return;
          }
          if (b.Error != null)
          {
            frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
            return;
          }

          // Refreh pager state
          GroupList.RefreshList(TmpGroupList);
        };
      }
    }
    private void InitKeyTransfer()
    {
      if (bwKeyTransfer == null)
      {
        bwKeyTransfer = new System.ComponentModel.BackgroundWorker();
        bwKeyTransfer.WorkerSupportsCancellation = true;

        // Thread main function
        bwKeyTransfer.DoWork += (a, b) =>
        {
          System.Threading.Thread.Sleep(10);

          String ResType = "";

          // The resource type list sent to the procedure depends on the group kind: Keys asks for
          // "2,3" and Permission for "1".
          switch (AktGroupType)
          {
            case GroupType.Keys:
              ResType = "2,3";
              break;
            case GroupType.Permission:
              ResType = "1";
              break;
          }

          // Loops while the UI keeps requesting refreshes. The flag is cleared before each fetch,
          // so a LoadKeys call during a fetch causes one more fetch with the newest page, size and
          // filter. Only the last result is kept in TmpKeyList.
          while (KeyListParams.NeedRefresh)
          {
            KeyListParams.NeedRefresh = false;

            TmpKeyList = EVLELOR.DAL.P_WEB_RESOURCES_GETALL(null, null
                                                              , KeyListParams.RowCnt
                                                              , KeyListParams.PageIndex
                                                              , KeyListParams.SearchStr
                                                              , ResType
                                                              , null, null, 0, null, null, null, null, "A");
          }
        };

        // This event handler deals with the results of the background operation.
        bwKeyTransfer.RunWorkerCompleted += (a, b) =>
        {
          // A LoadKeys call that arrived after the loop exited but before this handler ran would
          // otherwise be lost, so the worker is restarted; the busy overlay stays visible until
          // that run ends.
          if (KeyListParams.NeedRefresh)
          {
            bwKeyTransfer.RunWorkerAsync();
            return;
          }
          if (b.Error != null)
          {
            dplKeyRefresh.Visibility = System.Windows.Visibility.Collapsed;
            frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
            return;
          }

          // Refreh pager state
          if (TmpKeyList.Count > 0)
            pgrKeys.TotalRowCnt = TmpKeyList[0].TOTALROWCNT.Value;
          else
            pgrKeys.TotalRowCnt = 0;

          // RefreshList raises OnRefreshFinshed, which marks the current group's rights on the new
          // rows.
          KeyList.RefreshList(TmpKeyList);
          dplKeyRefresh.Visibility = System.Windows.Visibility.Collapsed;
        };
      }
    }
    private void InitMemberTransfer()
    {
      if (bwMemberTransfer == null)
      {
        bwMemberTransfer = new System.ComponentModel.BackgroundWorker();
        bwMemberTransfer.WorkerSupportsCancellation = true;

        // Thread main function
        bwMemberTransfer.DoWork += (a, b) =>
        {
          System.Threading.Thread.Sleep(10);

          // Same coalescing loop as the key worker: each pass clears NeedRefresh and fetches with
          // the latest member parameters, and a request made during a fetch triggers another pass.
          while (MemberListParams.NeedRefresh)
          {
            MemberListParams.NeedRefresh = false;

            TmpMembersList = EVLELOR.DAL.P_WEB_AC_WITH_OWNERS_GETALL(MemberListParams.RowCnt
                      , MemberListParams.PageIndex
                      , null
                      , null
                      , MemberListParams.SearchStr);
          }

        };

        // This event handler deals with the results of the background operation.
        bwMemberTransfer.RunWorkerCompleted += (a, b) =>
        {
          // Restarts the worker for a request that came in after the DoWork loop had already
          // finished.
          if (MemberListParams.NeedRefresh)
          {
            bwMemberTransfer.RunWorkerAsync();
            return;
          }
          if (b.Error != null)
          {
            dplMembersRefresh.Visibility = System.Windows.Visibility.Collapsed;
            frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
            return;
          }

          // Refreh pager state
          if (TmpMembersList.Count > 0)
            pgrMembers.TotalRowCnt = TmpMembersList[0].TOTALROWCNT.Value;
          else
            pgrMembers.TotalRowCnt = 0;

          MembersList.RefreshList(TmpMembersList);
          dplMembersRefresh.Visibility = System.Windows.Visibility.Collapsed;
        };
      }
    }

    private void LoadGroups()
    {
      // Only one group fetch runs at a time; a call made during a fetch is remembered and replayed
      // by the completion handler.
      if (bwGroupTransfer.IsBusy)
      {
        GroupReloadPending = true;
        return;
      }

      // The bound collection is emptied right away, so the list box stays blank until the new
      // result arrives.
      GroupList.Clear();
      lbGroups.DataContext = GroupList;

      // Start thread
      bwGroupTransfer.RunWorkerAsync((String)(tbGroupFilter.Text.Trim()));
    }

    /// <summary>
    /// Copies the pager state into KeyListParams and raises NeedRefresh. If the worker is idle a
    /// fetch starts; if it is busy, its loop or completion handler picks up the new values.
    /// </summary>
    private void LoadKeys()
    {
      // Refresh datagrid
      dplKeyRefresh.Visibility = System.Windows.Visibility.Visible;

      KeyListParams.PageIndex = pgrKeys.ActPage;
      KeyListParams.RowCnt = pgrKeys.RowCnt;
      KeyListParams.SearchStr = pgrKeys.Filter;
      KeyListParams.NeedRefresh = true;

      if (!bwKeyTransfer.IsBusy)
      {
        // Start thread
        bwKeyTransfer.RunWorkerAsync();
      }
    }

    /// <summary>
    /// Member counterpart of LoadKeys, with the same hand-off through MemberListParams and
    /// NeedRefresh.
    /// </summary>
    private void LoadMembers()
    {
      // Refresh datagrid
      dplMembersRefresh.Visibility = System.Windows.Visibility.Visible;

      MemberListParams.PageIndex = pgrMembers.ActPage;
      MemberListParams.RowCnt = pgrMembers.RowCnt;
      MemberListParams.SearchStr = pgrMembers.Filter;
      MemberListParams.NeedRefresh = true;

      if (!bwMemberTransfer.IsBusy)
      {
        // Start thread
        bwMemberTransfer.RunWorkerAsync();
      }
    }


    private void btnBack_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
    }

    private void tbGroupFilter_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
      // Setup filter - Frame GetData
      InputData ID = new InputData(App.GlbStr.Setfilter, tbGroupFilter.Text, tbGroupFilter.Text, "", "", InputDataType.tString, "", true);
      frmMain.GetData(ref ID);
      tbGroupFilter.Text = ID.Value;

      LoadGroups();
    }

    /// <summary>
    /// Requires either group right. With a group selected, it makes that group the one being
    /// edited, shows its name and description and switches to the selector panel. With nothing
    /// selected it does nothing.
    /// </summary>
    private void EditActGroup()
    {
      if (App.LoggedUser.UserRights.R_Groups_RIGHTS || App.LoggedUser.UserRights.R_Groups_MEMBERS)
      {
        Object Sel = lbGroups.SelectedItem;
        if (Sel != null)
        {
          AktGroup = (GARROLIA_ResourceGroup)Sel;
          tbSelectorActGroupName.Text = AktGroup.GROUP_NAME;
          tbSelectorActGroupDesc.Text = AktGroup.GROUP_DESC;
          ShowPanel(PanelType.Selector);
        }
      }
    }


    private void lbGroups_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      EditActGroup();
    }

    private void btnNew_Click(object sender, RoutedEventArgs e)
    {
      String GroupName = "";
      String GroupDesc = "";
      // An empty or blank name, including a cancelled prompt, leaves GroupName empty and nothing
      // is created.
      GetGroupParams(ref GroupName, ref GroupDesc);
      if (GroupName.Trim() != "")
      {
        // New group: the identifiers that btnName_Click takes from an existing group are passed
        // here as fixed -1, 0, 0, with the current group kind as the type and an empty mask.
        EVLELOR.DAL.P_TBL_RESOURCE_GRP_ADDMOD(GS.SYSGID, -1, 0, 0, (Int32)AktGroupType, GroupName, GroupDesc, "", App.LoggedUser.GID, App.LoggedUser.OID, "A");
        LoadGroups();
      }
    }

    private void btnEdit_Click(object sender, RoutedEventArgs e)
    {
      EditActGroup();
    }

    private void btnDeleteGroup_Click(object sender, RoutedEventArgs e)
    {
      ShowPanel(PanelType.Delete);
      // Delete mode switches the list to multiple selection and starts with nothing selected;
      // btnDelete_Click and btnDeleteCancel_Click switch it back to single.
      lbGroups.SelectionMode = SelectionMode.Multiple;
      lbGroups.SelectedItems.Clear();
    }

    private void btnName_Click(object sender, RoutedEventArgs e)
    {
      Object Sel = lbGroups.SelectedItem;
      if (Sel != null)
      {
        AktGroup = (GARROLIA_ResourceGroup)Sel;
        String GroupName = AktGroup.GROUP_NAME;
        String GroupDesc = AktGroup.GROUP_DESC;

        // The prompts are pre-filled with the current name and description; all other fields of
        // the group are sent back unchanged.
        GetGroupParams(ref GroupName, ref GroupDesc);
        if (GroupName.Trim() != "")
        {
          EVLELOR.DAL.P_TBL_RESOURCE_GRP_ADDMOD(AktGroup.GID, AktGroup.RGID, AktGroup.GID_TID, AktGroup.TID, AktGroup.TYPE, GroupName, GroupDesc, AktGroup.MASK, App.LoggedUser.GID, App.LoggedUser.OID, "A");
          LoadGroups();
        }
      }
    }

    /// <summary>
    /// Asks for the name first. The description is asked for only when the name is not blank, so
    /// callers check the name to decide whether to save. Both values come back through the ref
    /// parameters.
    /// </summary>
    private void GetGroupParams(ref String GroupName, ref String GroupDesc)
    {
      // Get Group name
      InputData GroupNameData = new InputData(App.GlbStr.Name, "", GroupName, "1", "", InputDataType.tString, "", true);
      frmMain.GetData(ref GroupNameData, WriteType.FirstIsUpper);
      GroupName = GroupNameData.Value;
      if (GroupName.Trim() != "")
      {
        // Get Group description
        InputData GroupDescData = new InputData(App.GlbStr.Description, "", GroupDesc, "", "", InputDataType.tString, "", false);
        frmMain.GetData(ref GroupDescData, WriteType.FirstIsUpper);
        GroupDesc = GroupDescData.Value;
      }
    }


    /// <summary>
    /// Hides every panel first, so each state shows exactly the panels listed for it. Delete reuses
    /// the group list panel with its own menu instead of the normal one.
    /// </summary>
    private void ShowPanel(PanelType Ptype)
    {
      // Hide all
      HideAllPanels();

      // Show specified panels only 
      switch (Ptype)
      {
        case PanelType.TypeSelector:
          pnlTypeSelector.Visibility = Visibility.Visible;
          pnlTypeSelectorMenu.Visibility = Visibility.Visible;
          break;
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
          pnlProperties.Visibility = Visibility.Visible;
          pnlSelector.Visibility = Visibility.Visible;
          pnlSelectorMenu.Visibility = Visibility.Visible;
          break;
        case PanelType.Members:
          pnlProperties.Visibility = Visibility.Visible;
          pnlMembers.Visibility = Visibility.Visible;
          pnlMemberSelectMenu.Visibility = Visibility.Visible;
          break;
        case PanelType.KeyPermissions:
          pnlProperties.Visibility = Visibility.Visible;
          pnlKeySelect.Visibility = Visibility.Visible;
          pnlKeySelectMenu.Visibility = Visibility.Visible;
          break;
      }
    }

    private void HideAllPanels()
    {
      pnlTypeSelector.Visibility = Visibility.Collapsed;
      pnlTypeSelectorMenu.Visibility = Visibility.Collapsed;

      pnlGroupList.Visibility = Visibility.Collapsed;
      pnlSelector.Visibility = Visibility.Collapsed;
      pnlDelete.Visibility = Visibility.Collapsed;
      pnlDeleteMenu.Visibility = Visibility.Collapsed;
      pnlFilter.Visibility = Visibility.Collapsed;
      pnlGroupListMenu.Visibility = Visibility.Collapsed;
      pnlSelectorMenu.Visibility = Visibility.Collapsed;
      pnlProperties.Visibility = Visibility.Collapsed;
      pnlKeySelect.Visibility = Visibility.Collapsed;
      pnlKeySelectMenu.Visibility = Visibility.Collapsed;
      pnlMembers.Visibility = Visibility.Collapsed;
      pnlMemberSelectMenu.Visibility = Visibility.Collapsed;
    }

    private void btnSelectorBack_Click(object sender, RoutedEventArgs e)
    {
      ShowPanel(PanelType.GroupList);
    }

    private void btnSetKeys_Click(object sender, RoutedEventArgs e)
    {
      // Starts on the first page with no filter. The group's rights are marked when the key
      // refresh finishes, not here.
      pgrKeys.ActPage = 1;
      pgrKeys.Filter = "";
      LoadKeys();
      ShowPanel(PanelType.KeyPermissions);
    }

    private void btnSetMember_Click(object sender, RoutedEventArgs e)
    {
      pgrMembers.ActPage = 1;
      pgrMembers.Filter = "";
      LoadMembers();
      ShowPanel(PanelType.Members);
    }

    private void btnKeySelectBack_Click(object sender, RoutedEventArgs e)
    {
      ShowPanel(PanelType.Selector);
    }

    private void pnlKeySelectAll_Click(object sender, RoutedEventArgs e)
    {
      SetAllKeyState(true);
    }

    private void pnlKeySelectNone_Click(object sender, RoutedEventArgs e)
    {
      SetAllKeyState(false);
    }

    private void SetAllKeyState(Boolean State)
    {
      // Changes only the keys on the current page held in KeyList.
      foreach (P_WEB_RESOURCES_GETALLResult R in KeyList)
      {
        R.Selected = State;
      }
    }

    /// <summary>
    /// Clears every key on the page, then ticks each key whose GID and RID match a right stored for
    /// AktGroup. Rights for keys on other pages find no match and are ignored.
    /// </summary>
    private void LoadAktGroupRights()
    {
      // Clear all rights
      SetAllKeyState(false);

      if (AktGroup == null)
        return;

      // Mark granted rights
      foreach (P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult Right in EVLELOR.DAL.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(AktGroup.GID, AktGroup.RGID, null, "A"))
      {
        P_WEB_RESOURCES_GETALLResult Key = KeyList.FirstOrDefault(k => (k.GID == Right.GID && k.RID == Right.RID));
        if (Key != null)
          Key.Selected = true;
      }
    }


    /// <summary>
    /// Like LoadAktGroupRights, but for members, matched on GID_CID and CID; unlike it, there is no
    /// check for AktGroup being null.
    /// </summary>
    private void LoadAktGroupMembers()
    {
      // Clear all rights
      SetAllMembersState(false);

      // Mark current members
      foreach (P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALLResult Member in EVLELOR.DAL.P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALL(AktGroup.GID, AktGroup.RGID, "A"))
      {
        P_WEB_AC_WITH_OWNERS_GETALLResult Owner = MembersList.FirstOrDefault(k => (k.GID_CID == Member.GID_CID && k.CID == Member.CID));
        if (Owner != null)
          Owner.Selected = true;
      }
    }

    private void DeleteAktGroupRights()
    {
      EVLELOR.DAL.P_TRM_RESOURCE_GRP_RIGHTS_DELETE(AktGroup.GID, AktGroup.RGID, App.LoggedUser.GID, App.LoggedUser.OID);
    }

    /// <summary>
    /// Writes one row for every key on the current page, mask "A" when ticked and "T" when not.
    /// Keys on other pages are not touched, so each page has to be saved before paging away.
    /// </summary>
    private void SaveAktGroupRights()
    {
      // Save key rights
      foreach (P_WEB_RESOURCES_GETALLResult Key in KeyList)
      {
        String mask = (Key.Selected) ? "A" : "T";
        EVLELOR.DAL.P_TBL_L_RESOURCE_GRP_ADDMOD(AktGroup.GID, AktGroup.RGID, Key.GID, Key.RID, App.LoggedUser.GID, App.LoggedUser.OID, mask);
      }
    }

    private void DeleteAktGroupMembers()
    {
      EVLELOR.DAL.P_TBL_L_RIGHTS_DEL_BY_RGROUP(AktGroup.GID, AktGroup.RGID, App.LoggedUser.GID, App.LoggedUser.OID);
    }

    /// <summary>
    /// Writes one row per member on the current page with mask "A" or "T", using the owner and card
    /// identifiers of that row together with the group's GID and RGID.
    /// </summary>
    private void SaveAktGroupMembers()
    {
      // Save members
      foreach (P_WEB_AC_WITH_OWNERS_GETALLResult Owner in MembersList)
      {
        string mask = (Owner.Selected) ? "A" : "T";
        EVLELOR.DAL.P_TBL_L_RIGHTS_ADD2(Owner.GID_CID.Value, Owner.CID.Value, Owner.GID_OID.Value, Owner.OID.Value, AktGroup.GID, AktGroup.RGID, App.LoggedUser.GID, App.LoggedUser.OID, mask);
      }
    }

    private void SetAllMembersState(Boolean State)
    {
      foreach (P_WEB_AC_WITH_OWNERS_GETALLResult R in MembersList)
      {
        R.Selected = State;
      }
    }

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

    private void btnKeySelectSave_Click(object sender, RoutedEventArgs e)
    {
      SaveAktGroupRights();
      ShowPanel(PanelType.Selector);
    }

    private void btnKeySelectAll_Click(object sender, RoutedEventArgs e)
    {
      SetAllKeyState(true);
    }

    private void btnKeySelectNone_Click(object sender, RoutedEventArgs e)
    {
      SetAllKeyState(false);
    }

    /// <summary>
    /// The type is set before both loads because both workers read AktGroupType when they run.
    /// LoadKeys fetches the first key page for this kind in advance.
    /// </summary>
    private void btnKeyGroups_Click(object sender, RoutedEventArgs e)
    {
      AktGroupType = GroupType.Keys;
      LoadGroups();
      LoadKeys();
      ShowPanel(PanelType.GroupList);
    }

    private void btnPermissionGroups_Click(object sender, RoutedEventArgs e)
    {
      AktGroupType = GroupType.Permission;
      LoadGroups();
      LoadKeys();
      ShowPanel(PanelType.GroupList);
    }

    private void btnTypeSelectorBack_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
    }

    /// <summary>
    /// Marks rights on the keys already loaded, without fetching the key page again.
    /// </summary>
    private void btnSetRights_Click(object sender, RoutedEventArgs e)
    {
      LoadAktGroupRights();
      ShowPanel(PanelType.KeyPermissions);
    }

    private void btnDelete_Click(object sender, RoutedEventArgs e)
    {
      // Ask for confirm
      if (lbGroups.SelectedItems.Count >= 1)
      {
        Boolean ConfirmedDelete = false;

        // One selected group gets a dialog naming it; several get a dialog with the count. Groups
        // are deleted one by one only after the user answers Yes.
        if (lbGroups.SelectedItems.Count == 1)
        {
          GARROLIA_ResourceGroup G = (GARROLIA_ResourceGroup)lbGroups.SelectedItems[0];
          ConfirmedDelete = (frmMain.GetConfirmation(App.GlbStr.Deletegroup + LBR + App.GlbStr.Name + ": " + G.GROUP_NAME + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes);
        }
        else
        {
          ConfirmedDelete = (frmMain.GetConfirmation(lbGroups.SelectedItems.Count.ToString() + " " + App.GlbStr.GroupWillDeleted + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes);
        }

        if (ConfirmedDelete)
          foreach (GARROLIA_ResourceGroup G in lbGroups.SelectedItems)
          {
            EVLELOR.DAL.P_TBL_RESOURCE_GRP_DELETE(G.GID, G.RGID, App.LoggedUser.GID, App.LoggedUser.OID);
          }
      }
      // Runs whether or not anything was deleted, so the list is always reloaded and the page
      // leaves delete mode.
      LoadGroups();
      lbGroups.SelectionMode = SelectionMode.Single;
      ShowPanel(PanelType.GroupList);
    }

    private void btnDeleteCancel_Click(object sender, RoutedEventArgs e)
    {
      ShowPanel(PanelType.GroupList);
      lbGroups.SelectedItems.Clear();
      lbGroups.SelectionMode = SelectionMode.Single;
    }

    private void btnDeleteSelAll_Click(object sender, RoutedEventArgs e)
    {
      lbGroups.SelectAll();
    }

    private void btnDeleteSelNone_Click(object sender, RoutedEventArgs e)
    {
      lbGroups.SelectedItems.Clear();
    }

    /// <summary>
    /// Changing page replaces KeyList, and a save only covers the current page, so unsaved ticks
    /// are offered for saving before the new page is loaded.
    /// </summary>
    private void pgrKeys_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
    {
      if (KeySelectionChanged)
      {
        if (frmMain.GetConfirmation(App.GlbStr.WantToSaveChange, DialogType.tYesNo, MessageType.tInfo) == MyDialogResult.tYes)
        {
          // Save Changes
          SaveAktGroupRights();
        }
      }

      LoadKeys();
    }

    /// <summary>
    /// Same save-before-paging prompt for members: a Yes writes the current page's member
    /// selection, then the new page is fetched.
    /// </summary>
    private void pgrMembers_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
    {
      if (MemberSelectionChanged)
      {
        if (frmMain.GetConfirmation(App.GlbStr.WantToSaveChange, DialogType.tYesNo, MessageType.tInfo) == MyDialogResult.tYes)
        {
          // Save Changes
          SaveAktGroupMembers();
        }
      }

      LoadMembers();
    }

    private void KeyCheckBox_Checked(object sender, RoutedEventArgs e)
    {
      // Only Checked events are handled here, so the flag is raised whenever a key checkbox
      // becomes checked.
      KeySelectionChanged = true;
    }

    private void MemberCheckBox_Checked(object sender, RoutedEventArgs e)
    {
      MemberSelectionChanged = true;
    }
  }
}
