/*
 * Lists owners one pager page at a time and lets the user tick which of them may edit the current
 * resource group. The ticks are kept as editable-user marks on App.ActResourceGroup until Save.
 * Page_Loaded loads the group's marks and starts the first fetch. A BackgroundWorker fetches one
 * page into TmpOwnerList, and its completion handler pushes it into the bound OwnerList, whose
 * refresh-finished event reapplies ticks from the marks. Because OwnerList only holds the visible
 * page, the ticks of that page are written back before every page change and before saving.
 */
using EVLELOR.Common;
using EVLELOR.DataContexts;
using GARROLIA_Term.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;

namespace GARROLIA_Term.Pages.Menu.RightGroup;

/// <summary>Interaction logic for pageRightGroupEditableUsers.xaml</summary>
public partial class pageRightGroupEditableUsers
{
    /// <summary>
    /// Filled on the worker thread and read by the completion handler on the UI thread.
    /// </summary>
    private List<P_WEB_OWNER_GETALLResult> TmpOwnerList    = [];
    private AdvObservableCollection<P_WEB_OWNER_GETALLResult> OwnerList = new();
    /// <summary>
    /// Shared by the UI and the worker; NeedRefresh is the request flag that merges several load
    /// requests into as few fetches as possible.
    /// </summary>
    private GetListParams OwnerLoadParams = new();

    private BackgroundWorker bwOwnerTransfer;

    public pageRightGroupEditableUsers()
    {
        this.InitializeComponent();
        InitSelectedOwnerTransfer();
    }

    private void LoadOwners()
    {
        dplSelectedOwnerRefresh.Visibility = Visibility.Visible;

        // Pager state is copied before the busy check, so a request made during a running fetch is
        // still served with these values through NeedRefresh.
        OwnerLoadParams.PageIndex  = pgrSelectedOwners.ActPage;
        OwnerLoadParams.RowCnt     = pgrSelectedOwners.RowCnt;
        OwnerLoadParams.SearchStr  = pgrSelectedOwners.Filter;
        OwnerLoadParams.NeedRefresh = true;

        if (!bwOwnerTransfer.IsBusy)
        {
            bwOwnerTransfer.RunWorkerAsync();
        }
    }

    private void InitSelectedOwnerTransfer()
    {
        if (bwOwnerTransfer != null)
        {
            return;
        }

        bwOwnerTransfer = new BackgroundWorker();
        bwOwnerTransfer.WorkerSupportsCancellation = true;

        bwOwnerTransfer.DoWork += (_, _) =>
        {
            Thread.Sleep(10);

            // The flag is cleared before fetching, so a request that arrives during GetList sets
            // it again and the loop fetches once more with the newer parameters.
            while (OwnerLoadParams.NeedRefresh)
            {
                OwnerLoadParams.NeedRefresh = false;
                TmpOwnerList = EVLELOR.GARROLIA_User.GetList(OwnerLoadParams.RowCnt, OwnerLoadParams.PageIndex, null, null, OwnerLoadParams.SearchStr.Trim(), null, null, "A");
            }
        };

        bwOwnerTransfer.RunWorkerCompleted += (_, args) =>
        {
            // Handles a request that arrived after the loop ended but before completion: the
            // worker restarts, and the stale TmpOwnerList is not shown.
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

            // The total count comes from the first row's TOTALROWCNT, for example 57 for a 10-row
            // page of 57 owners; an empty page gives a total of 0.
            if (TmpOwnerList.Count > 0)
            {
                pgrSelectedOwners.TotalRowCnt = TmpOwnerList[0].TOTALROWCNT.Value;
            }
            else
            {
                pgrSelectedOwners.TotalRowCnt = 0;
            }

            OwnerList.RefreshList(TmpOwnerList);

            dplSelectedOwnerRefresh.Visibility = Visibility.Collapsed;
        };
    }

    private void ShowSelectedOwnersofRightGroup()
    {
        // All ticks are cleared first, so only owners with an active mark ("A") whose GID and OID
        // both match end up ticked.
        SetAllSelectedOwnerState(false);

        foreach (EVLELOR.GARROLIA_User_Marker UM in App.ActResourceGroup.EditableUsers)
        {
            if (UM.DelStat == "A")
            {
                P_WEB_OWNER_GETALLResult own = OwnerList.FirstOrDefault(o => o.GID == UM.GID_OID && o.OID == UM.OID);
                if (own != null)
                {
                    own.Selected = true;
                }
            }
        }
    }

    /// <summary>
    /// Címzsedi lista aktuális lap minden kiválasztó jelölőnégyzetéa váltja be az adott állapotra
    /// </summary>
    private void SetAllSelectedOwnerState(bool State)
    {
        foreach (P_WEB_OWNER_GETALLResult a in OwnerList)
        {
            a.Selected = State;
        }
    }

    private void SetEditableUsers()
    {
        // Every owner on the current page gets a mark: ticked ones get "A", unticked ones "T". For
        // example, 3 owners with 2 ticked give two "A" marks and one "T".
        foreach (P_WEB_OWNER_GETALLResult a in OwnerList)
        {
            string DelStat = "A";
            if (!a.Selected)
            {
                DelStat = "T";
            }

            App.ActResourceGroup.SetEditableUser(a.GID.Value, a.OID.Value, DelStat);
        }
    }

    private void OwnerList_OnRefreshFinshed(AdvObservableCollection<P_WEB_OWNER_GETALLResult> sender)
    {
        this.ShowSelectedOwnersofRightGroup();
    }

    private void pgrSelectedOwners_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
    {
        // OwnerList still holds the old page at this point and LoadOwners will replace it, so the
        // order of these two calls matters.
        this.SetEditableUsers(); //előző lap adatait eltárolja!
        this.LoadOwners();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        tbSelectorActGroupDesc.Text = App.ActResourceGroup.GROUP_DESC;

        // The marks are loaded before the first fetch, so the refresh-finished handler has them to
        // apply.
        App.ActResourceGroup.LoadEditableUsers();

        // The pager is reset to page 1, with an empty filter and the page size from
        // GS.OwnerListCnt.
        pgrSelectedOwners.RowCnt = EVLELOR.GS.OwnerListCnt;
        pgrSelectedOwners.ActPage = 1;
        pgrSelectedOwners.Filter = "";

        lbSelectedOwnerSelector.DataContext = this.OwnerList;

        OwnerList.OnRefreshFinshed += this.OwnerList_OnRefreshFinshed;

        this.LoadOwners();
    }

    private void btnSelectedOwnersMenuBack_Click(object sender, RoutedEventArgs e)
    {
        frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupEdit);
    }

    private void btnSelectedOwnersMenuSave_Click(object sender, RoutedEventArgs e)
    {
        SetEditableUsers(); //Aktuális lap adatait eltárolja!

        App.ActResourceGroup.SaveEditableUsers(App.LoggedUser);
        frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupEdit);
    }

    private void btnSelectedOwnersMenuAll_Click(object sender, RoutedEventArgs e)
    {
        // Only the visible page is affected; the ticks reach the group on the next page change or
        // on Save.
        this.SetAllSelectedOwnerState(true);
    }

    private void btnSelectedOwnersMenuNone_Click(object sender, RoutedEventArgs e)
    {
        this.SetAllSelectedOwnerState(false);
    }
}
