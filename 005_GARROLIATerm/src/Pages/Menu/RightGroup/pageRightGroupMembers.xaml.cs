using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EVLELOR;
using EVLELOR.DataContexts;
using GARROLIA_Term.Common;
using GARROLIA_Term.Controls;

namespace GARROLIA_Term.Pages.Menu.RightGroup
{
    /// <summary>
    /// Interaction logic for pageRightGroupMembers.xaml
    /// </summary>
    public partial class pageRightGroupMembers : Page
    {
        private AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult> MembersList = new AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult>();
        private List<P_WEB_AC_WITH_OWNERS_GETALLResult> TmpMembersList = new List<P_WEB_AC_WITH_OWNERS_GETALLResult>();
        private EVLELOR.Common.GetListParams MemberListParams = new EVLELOR.Common.GetListParams();
        System.ComponentModel.BackgroundWorker bwMemberTransfer;

        public pageRightGroupMembers()
        {
            InitializeComponent();
            InitMemberTransfer();

            // A válaszható AC-k felhozása
            App.ActResourceGroup.LoadMemberCards("A");
            pgrMembers.AutoHide = true;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            tbSelectorActGroupDesc.Text = App.ActResourceGroup.GROUP_DESC;

            pgrMembers.RowCnt = GS.OwnerListCnt;
            pgrMembers.ActPage = 1;
            pgrMembers.Filter = "";
            lbMemberSelector.DataContext = MembersList;
            MembersList.OnRefreshFinshed += MembersList_OnRefreshFinshed;
            LoadMembers();
        }

        private void InitMemberTransfer()
        {
            if (bwMemberTransfer != null)
                return;

            bwMemberTransfer = new System.ComponentModel.BackgroundWorker();
            bwMemberTransfer.WorkerSupportsCancellation = true;
            bwMemberTransfer.DoWork += (a, b) =>
            {
                System.Threading.Thread.Sleep(10);
                while (MemberListParams.NeedRefresh)
                {
                    MemberListParams.NeedRefresh = false;
                    TmpMembersList = GARROLIA_AccessCode.GetListWithUser(MemberListParams.RowCnt, MemberListParams.PageIndex, null, null, MemberListParams.SearchStr);
                }
            };

            bwMemberTransfer.RunWorkerCompleted += (a, b) =>
            {
                if (MemberListParams.NeedRefresh)
                {
                    bwMemberTransfer.RunWorkerAsync();
                    return;
                }
                if (b.Error != null)
                {
                    dplMembersRefresh.Visibility = Visibility.Collapsed;
                    frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                if (TmpMembersList.Count > 0)
                    pgrMembers.TotalRowCnt = TmpMembersList[0].TOTALROWCNT.Value;
                else
                    pgrMembers.TotalRowCnt = 0;
                MembersList.RefreshList(TmpMembersList);
                dplMembersRefresh.Visibility = Visibility.Collapsed;
            };
        }

        private void pgrMembers_OnPagerChanged(Pager sender, PagerArgs args)
        {
            LoadMembers();
        }

        void MembersList_OnRefreshFinshed(AdvObservableCollection<P_WEB_AC_WITH_OWNERS_GETALLResult> sender)
        {
            ShowAktGroupMembers();
        }

        /// <summary>
        /// Akt csoport tagjaiban szereplők bejelölése - tagok betöltése adatbázisból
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
        /// Akt csoport tagjaiban szereplők bejelölése - tagok megjelenítése
        /// </summary>
        private void ShowAktGroupMembers()
        {
            // ha kevesebb akt csoport elemet mutatunk mint a válaszható elemek, akkor azokat nézzük eg eg visszakeresve hogy szerepelnek-e a kiválasztott oprofilban
            if (App.ActResourceGroup.MemberACs.Count < MembersList.Count)
            {
                foreach (GARROLIA_AC_Marker ACM in App.ActResourceGroup.MemberACs)
                {
                    if (ACM.DelStat == "A")
                    {
                        // megvan az összerendelés, bejelöljük
                        P_WEB_AC_WITH_OWNERS_GETALLResult SearchResult = MembersList.FirstOrDefault(a => a.GID_OID == ACM.GID_OID && a.OID == ACM.OID && a.GID_CID == ACM.GID_CID && a.CID == ACM.CID);
                        if (SearchResult != null)
                            SearchResult.Selected = true;
                    }
                } // foreach (GARROLIA_AC_Marker ACM in App.ActResourceGroup.MemberACs)
            } // if (App.ActResourceGroup.MemberACs.Count < MembersList.Count)
            else
            {
                // azoknál az elemeknél akiknek a méretése kisebb, ott végignézzük, hogy az illető benne van-e a Jogcsoport listájában
                foreach (P_WEB_AC_WITH_OWNERS_GETALLResult S in MembersList)
                    if (App.ActResourceGroup.IsMember((int)S.GID_OID, (int)S.OID, (int)S.GID_CID, (int)S.CID))
                        S.Selected = true;
            } // else -> if (App.ActResourceGroup.MemberACs.Count < MembersList.Count)
        }

        private void MemberCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                CheckBox SetResult = (CheckBox)sender;
                P_WEB_AC_WITH_OWNERS_GETALLResult ActUser = (P_WEB_AC_WITH_OWNERS_GETALLResult)SetResult.DataContext;

                // ha nem terminal admin a login csop akkor a terminal admintól ne lehesen elvenni akit, hozzáadhatni, mert az inkoherens lesz, fogas lesz az admin felt rendszeren
                if (App.ActResourceGroup.GROUP_NAME == "TERMINAL_ADMIN")
                {
                    // a jelen csoport a terminal admin, ezért a conroller 1-est nem lehet elrakni a sajátjából, mert inkoherens lesz
                    // ez a kikapcsolt checkbox mégse piros lesz, hanem muszáj bejelölten maradnia
                    if (ActUser.CID == 1)
                        SetResult.IsChecked = true;
                }

                string ANewState = "A";
                if (SetResult.IsChecked == false)
                    ANewState = "T";

                App.ActResourceGroup.SetMemberAC((int)ActUser.GID_OID, (int)ActUser.OID, (int)ActUser.GID_CID, (int)ActUser.CID, ANewState);
            }
        }

        private void MemberCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                CheckBox SetResult = (CheckBox)sender;
                P_WEB_AC_WITH_OWNERS_GETALLResult ActUser = (P_WEB_AC_WITH_OWNERS_GETALLResult)SetResult.DataContext;
                string ANewState = "A";
                App.ActResourceGroup.SetMemberAC((int)ActUser.GID_OID, (int)ActUser.OID, (int)ActUser.GID_CID, (int)ActUser.CID, ANewState);
            }
        }
        private void btnMemberSelectBack_Click(object sender, RoutedEventArgs e)
        {
            // visszlépés 
            frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupEdit);
        }

        private void btnMemberSelectSave_Click(object sender, RoutedEventArgs e)
        {
            // menti a beállításokat és visszatér a csoport szerkesztő lapra
            if (App.ActResourceGroup.SaveMemberACs(App.LoggedUser))
                frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupEdit);
        }

        private void btnMemberSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // minden jelölt checkboxot bejelöl
            SetAllMembersState(true);
        }

        private void btnMemberSelectNone_Click(object sender, RoutedEventArgs e)
        {
            SetAllMembersState(false);
        }

        // a megjelenített tagok kijelölését egységesen beállítja
        private void SetAllMembersState(Boolean State)
        {
            // végigmegyünk a lekérdezett profilokon
            foreach (P_WEB_AC_WITH_OWNERS_GETALLResult S in MembersList)
                S.Selected = State;
        }

    } // class
}
