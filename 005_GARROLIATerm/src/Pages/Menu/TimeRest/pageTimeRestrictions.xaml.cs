/*
 * The time restrictions (GARROLIA_TimeRestriction), reached from the main menu's time restriction button (right
 * R_TRest_VIEW, setting GS.TRest_Enabled): lists them; with the right R_TRest_EDIT the selected one can be deleted.
 */
using System.Windows;
using System.Windows.Controls;
using EVLELOR;

namespace GARROLIA_Term.Pages.Menu.TimeRest
{
    public partial class pageTimeRestrictions
    {
        public pageTimeRestrictions()
        {
            this.InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            btnDelete.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_TRest_EDIT;
            LoadList();
        }

        private void LoadList()
        {
            // GARROLIA_TimeRestriction holds fields, which WPF does not bind: each item shows the name and keeps the restriction.
            lbTRest.Items.Clear();
            foreach (GARROLIA_TimeRestriction tr in GARROLIA_TimeRestriction.GetList(null, "", "A"))
                lbTRest.Items.Add(new ListBoxItem() { Content = tr.Name, Tag = tr });
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            GARROLIA_TimeRestriction tr = (lbTRest.SelectedItem as ListBoxItem)?.Tag as GARROLIA_TimeRestriction;
            if (tr == null)
            {
                frmMain.GetConfirmation(App.GlbStr.ChooseTRestToDel, DialogType.tOk, MessageType.tWarning);
                return;
            }
            if (frmMain.GetConfirmation(tr.Name + " " + App.GlbStr.TRestwilldeleted, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
            {
                tr.Delete(App.LoggedUser);
                LoadList();
            }
        }
    }
}
