/*
 * Shows the action menu for the resource group held in App.ActResourceGroup and sends each button
 * to a sibling page through frmMain.ChangeFrameSrc. The page only reads that shared group, so the
 * group list page has to set it before navigating here.
 */
using System.Windows;

namespace GARROLIA_Term.Pages.Menu.RightGroup;

/// <summary>Interaction logic for pageRightGroupEdit.xaml</summary>
public partial class pageRightGroupEdit
{
    public pageRightGroupEdit()
    {
        this.InitializeComponent();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // The description and button states are set on every load, so they match whichever group
        // App.ActResourceGroup holds when the page is shown.
        tbSelectorActGroupDesc.Text = App.ActResourceGroup.GROUP_DESC;

        // The resource button is disabled whenever the group's name marks it as a factory right
        // group.
        btnSetResources.IsEnabled = !EVLELOR.Common.GARROLIA_Util.IsFactoryRightGroup(App.ActResourceGroup.GROUP_NAME);

        if (App.ActResourceGroup.HasRight(EVLELOR.GARROLIA_UserRight.R_Sel_Owners_EDT))
        {
            this.btnSelectOwners.Visibility = Visibility.Visible;
        }
        else
        {
            // Without the owner-editing right, the owner button is hidden and, in the same branch,
            // the group's selected owners are cleared through DeleteActSelectedOwners for the
            // logged-in user.
            this.btnSelectOwners.Visibility = Visibility.Collapsed;

            //Ha nem tud akkor neki nem szabad tulajdonost valásztgatni
            App.ActResourceGroup.DeleteActSelectedOwners(App.LoggedUser);
        }
    }

    private void btnSetRights_Click(object sender, RoutedEventArgs e)
    {
        frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupRights);
    }

    private void btnSetMember_Click(object sender, RoutedEventArgs e)
    {
        frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupMembers);
    }

    private void btnSelectOwners_Click(object sender, RoutedEventArgs e)
    {
        frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupEditableUsers);
    }

    private void btnSelectorBack_Click(object sender, RoutedEventArgs e)
    {
        frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupList);
    }
}
