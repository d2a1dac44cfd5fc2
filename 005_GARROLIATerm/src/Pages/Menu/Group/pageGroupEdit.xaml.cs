/*
 * Edits the name and description of the group held in App.ActResourceGroup, which the list page
 * sets before navigating here. Loading copies the group's fields into the two text boxes. Clicking
 * a box opens the main frame's input dialog and writes the result back. Save and the keys and
 * members buttons all go through SaveProperties and navigate only when it returns true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term.Pages.Menu.Group
{
    /// <summary>
    /// Interaktionslogik für pageGroupEdit.xaml
    /// </summary>
    public partial class pageGroupEdit : System.Windows.Controls.Page
    {
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a selected group the page returns to the list at once; SaveProperties reads
            // App.ActResourceGroup without a null check and depends on this guard.
            if (App.ActResourceGroup == null)
            {
                App.Debug("App.ActResourceGroup is null back to Grouplist");
                frmMain.ChangeFrameSrc(GARROLIAFrame.GroupList);
                return;
            }
            ShowProperties();
        }

        public pageGroupEdit()
        {
            this.InitializeComponent();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (SaveProperties())
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.GroupList);
            }
        }

        private void tbGroupName_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // GetData fills InData.Value through the ref parameter, and that value replaces the
            // box text.
            var InData = new InputData(App.GlbStr.Name, tbGroupName.Text, tbGroupName.Text, "1", "", InputDataType.tString, "", true);
            frmMain.GetData(ref InData);
            tbGroupName.Text = InData.Value;
        }

        private void tbGroupDesc_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var InData = new InputData(App.GlbStr.Description, tbGroupDesc.Text, tbGroupDesc.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref InData);
            tbGroupDesc.Text = InData.Value;
        }

        private void ShowProperties()
        {
            if (App.ActResourceGroup != null)
            {
                tbGroupName.Text = App.ActResourceGroup.GROUP_NAME;
                tbGroupDesc.Text = App.ActResourceGroup.GROUP_DESC;
            }
        }

        /// <summary>
        /// A blank name fails without writing anything, so the caller stays on this page: "  "
        /// trims to "" and false is returned, while a name like " A " passes and is stored
        /// untrimmed.
        /// </summary>
        private bool SaveProperties()
        {
            bool RV = false;

            if (tbGroupName.Text.Trim() != "")
            {
                App.ActResourceGroup.GROUP_NAME = tbGroupName.Text;
                App.ActResourceGroup.GROUP_DESC = tbGroupDesc.Text;
                RV = App.ActResourceGroup.SaveProperties(App.LoggedUser);
            }

            return RV;
        }

        /// <summary>
        /// Leaves without calling SaveProperties, so the boxes' text is never copied into the group
        /// on this path.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.GroupList);
        }

        private void btnSetKeys_Click(object sender, RoutedEventArgs e)
        {
            if (SaveProperties())
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.GroupKeys);
            }
        }

        private void btnSetMember_Click(object sender, RoutedEventArgs e)
        {
            if (SaveProperties())
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.GroupMembers);
            }
        }
    }
}
