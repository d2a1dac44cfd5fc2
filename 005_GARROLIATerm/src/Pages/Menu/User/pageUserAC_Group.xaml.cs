/*
 * Lets the operator choose which resource groups the access code in App.EditAC belongs to, then
 * returns to the rights-settings frame. The full group list is loaded and bound first. The code's
 * current memberships then tick matching entries through each group's Selected flag. On save,
 * every group's flag is turned into a status for the code and stored in one call.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using EVLELOR;

namespace GARROLIA_Term.Pages.Menu.User {
    /// <summary>
    /// Interaction logic for pageUserAC_Group.xaml
    /// </summary>
    public partial class pageUserAC_Group : Page {
        private List<GARROLIA_ResourceGroup> ResGroupList = new List<GARROLIA_ResourceGroup>();
        public pageUserAC_Group() {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e) {
            // With App.EditAC null nothing is loaded and the selector stays empty.
            if(App.EditAC != null) {
                tbInfo.Text = App.EditUser.FULLNAME + " - " + App.EditAC.CODENAME + " - " + App.GlbStr.Groups;
                LoadResGroups();
                ShowEditAC_ResGroups();
            }
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e) {
            
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e) {
            SetAllGroupState(true);
        }

        private void btnUnSelectNone_Click(object sender, RoutedEventArgs e) {
            SetAllGroupState(false);
        }
        private void LoadResGroups() {
            ResGroupList = GARROLIA_ResourceGroup.GetList("2", null, "A");
            lbKeyGroupsSelector.DataContext = ResGroupList;
        }
        /// <summary>
        /// Changes the Selected flag on every loaded group; nothing is stored until Save.
        /// </summary>
        private void SetAllGroupState(bool State) {
            foreach(GARROLIA_ResourceGroup rg in ResGroupList) {
                rg.Selected = State;
            }
        }

        private void CheckBox_PreviewMouseDown(object sender, MouseButtonEventArgs e) {

        }

        private void btnSave_Click(object sender, RoutedEventArgs e) {
            try {
                // Every loaded group is sent, not only changed ones: ticked groups get "A",
                // unticked ones "T", and SaveResGroups stores them for the user's GID and OID.
                foreach(GARROLIA_ResourceGroup rg in ResGroupList) {
                    var DEL_STAT = "T";
                    if(rg.Selected) {
                        DEL_STAT = "A";
                    }
                    App.EditAC.SetResourceGroup(rg.GID, rg.RGID, DEL_STAT);
                }
                App.EditAC.SaveResGroups(App.EditUser.GID, App.EditUser.OID, App.LoggedUser);

                frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Settings);
            } catch(Exception ex) {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnBack_Click(object sender, RoutedEventArgs e) {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Settings);
        }
        private void ShowEditAC_ResGroups() {
            App.EditAC.LoadResGroupMarkerList();
            foreach(GARROLIA_ResourceGroup_Marker m in App.EditAC.MemberOfResGroupList) {
                // Only markers with status "A" tick a group, the same value Save writes for
                // selected groups.
                if(m.DEL_STAT == "A") {
                    SelectResGroup(m.GID, m.RGID);
                }
            }
        }
        private void SelectResGroup(int GID, int RGID) {
            // A marker whose GID and RGID pair is not in the loaded list is ignored.
            GARROLIA_ResourceGroup ResGroup = ResGroupList.Find(r => r.GID == GID && r.RGID == RGID);
            if(ResGroup != null) {
                ResGroup.Selected = true;
            }
        }
    }
}
