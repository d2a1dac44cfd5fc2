/*
 * The rights of the right group being edited (App.ActResourceGroup), reached from pageRightGroupEdit: one checkbox per
 * right of the rights checklist pageRightGroups shows (GARROLIA_UserRight 1..29, stored as resources GID 0, RID = right,
 * in L_RESOURCE_GRP); Save writes the ticks and goes back to the group.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using EVLELOR;
using GARROLIA_Term.Common;

namespace GARROLIA_Term.Pages.Menu.RightGroup
{
    public partial class pageRightGroupRights
    {
        private readonly ObservableCollection<KeyItem> ResList = new ObservableCollection<KeyItem>();

        public pageRightGroupRights()
        {
            this.InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            tbSelectorActGroupDesc.Text = App.ActResourceGroup.GROUP_DESC;
            App.ActResourceGroup.LoadResources((int)GARROLIA_Resource_Type.Right, "A");

            ResList.Clear();
            foreach (GARROLIA_UserRight right in Enum.GetValues(typeof(GARROLIA_UserRight)).Cast<GARROLIA_UserRight>()
                         .Where(r => r >= GARROLIA_UserRight.R_Terminal_Login && r <= GARROLIA_UserRight.R_Sel_Owners_EDT))
            {
                KeyItem item = new KeyItem(right.ToString(), 0, (int)right, (int)GARROLIA_Resource_Type.Right, "", frmMain.GetGARROLIAStr(right.ToString()), "2");
                item.Selected = App.ActResourceGroup.HasRightToResource(0, (int)right);
                ResList.Add(item);
            }
            lbResSelector.DataContext = ResList;
        }

        private void SetAllResState(bool State)
        {
            foreach (KeyItem item in ResList)
                item.Selected = State;
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SetAllResState(true);
        }

        private void btnSelectNone_Click(object sender, RoutedEventArgs e)
        {
            SetAllResState(false);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (KeyItem item in ResList)
                {
                    if (item.Selected != App.ActResourceGroup.HasRightToResource(item.R_GID, item.RID))
                        App.ActResourceGroup.SetResource(item.R_GID, item.RID, item.Selected ? "A" : "T");
                }
                App.ActResourceGroup.SaveResources(App.LoggedUser);
                frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupEdit);
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupEdit);
        }
    }
}
