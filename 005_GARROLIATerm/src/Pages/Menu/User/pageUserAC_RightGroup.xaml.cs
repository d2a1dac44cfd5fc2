/*
 * Lists the right groups of type "3" as check boxes and stores which of them the edited account
 * belongs to. Page_Loaded loads the groups, puts the alias name of each group's GID in front of
 * its description, and selects the groups marked "A" for the account. Saving records "A" for each
 * selected group and "T" for each other group, then saves them for the edited user. One
 * combination of group, account and user is put back to selected whenever it is unchecked.
 */
using EVLELOR;
using EVLELOR.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.User
{
    public partial class pageUserAC_RightGroup : Page
    {
        List<GARROLIA_ResourceGroup> RightGroupList = new List<GARROLIA_ResourceGroup>();

        public pageUserAC_RightGroup()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Without an edited account, nothing is loaded and the list stays empty.
            if (App.EditAC != null)
            {
                tbInfo.Text = App.EditUser.FULLNAME + " - " + App.EditAC.CODENAME + " - " + App.GlbStr.Userrights;
                LoadRightGroups();
                ShowEditAC_RightGroups();
            }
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
            try
            {
                // Every listed group is written, whether selected or not, so unselected groups are
                // recorded as removed.
                foreach (GARROLIA_ResourceGroup Group in RightGroupList)
                {
                    String DelStat = "T";
                    if (Group.Selected)
                        DelStat = "A";

                    App.EditAC.SetRightGroup(Group.GID, Group.RGID, DelStat);
                }
                App.EditAC.SaveRightGroups(App.EditUser.GID, App.EditUser.OID, App.LoggedUser);
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Settings);
            }
            catch (Exception ex)
            {
                // Any failure keeps the user on this page and shows the message.
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SetAllGroupState(true);
        }

        private void btnSelectNone_Click(object sender, RoutedEventArgs e)
        {
            SetAllGroupState(false);
        }

        private void LoadRightGroups()
        {
            RightGroupList = GARROLIA_ResourceGroup.GetList("3", null, "A");

            foreach (GARROLIA_ResourceGroup Group in RightGroupList)
            {
                // Changes the description held by the group object, not only its display.
                Group.GROUP_DESC = GARROLIA_Util.GetAliasName(Group.GID, false) + " " + Group.GROUP_DESC;
            }

            lbRightSelector.DataContext = RightGroupList;
        }

        private void SetAllGroupState(Boolean State)
        {
            foreach (GARROLIA_ResourceGroup Group in RightGroupList)
            {
                Group.Selected = State;
            }
        }

        private void ShowEditAC_RightGroups()
        {
            // Loads the account's markers, and only those with DEL_STAT "A" select a group;
            // markers for groups missing from the list are skipped.
            App.EditAC.LoadRightGroupMarkerList();
            foreach (var item in App.EditAC.MemberOfRightGroupList)
            {
                if (item.DEL_STAT == "A")
                    SelectRightGroup(item.GID, item.RGID);
            }
        }

        private void SelectRightGroup(Int32 GID, Int32 RGID)
        {
            GARROLIA_ResourceGroup group = RightGroupList.Find(r => r.GID == GID && r.RGID == RGID);
            if (group != null)
                group.Selected = true;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                GARROLIA_ResourceGroup RightGroup = (GARROLIA_ResourceGroup)((CheckBox)sender).DataContext;
                // Group RGID 1 cannot be unchecked when the edited user's and account's GID both
                // equal the group's GID, the user's OID is 1 and the account's CID is 1; Selected
                // is set back to true.
                if (App.EditUser.GID == RightGroup.GID && App.EditUser.OID == 1 && App.EditAC.GID == RightGroup.GID && App.EditAC.CID == 1 && RightGroup.RGID == 1)
                    RightGroup.Selected = true;
            }
        }
    }
}
