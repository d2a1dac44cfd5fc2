/*
 * A WPF page for editing the LNL connection settings held in GS: server, authority, username,
 * password and two option flags. Loaddata calls GS.LoadLENELConfig and copies the GS values into
 * the controls. Savedata copies the controls back into GS and calls GS.SaveLENELConfig. Clicking a
 * field opens an input dialog and swaps the menu panel for the save panel. Cancel reloads from the
 * stored config.
 */
using EVLELOR;
using EVLELOR.DataContexts;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageLenel.xaml
    /// </summary>
    public partial class pageLenel : Page
    {
        /// <summary>
        /// Holds the real password. tbPassword shows only the same number of asterisks, so Savedata
        /// must read this field and not the text box.
        /// </summary>
        private String LNL_Password = "";

        public pageLenel()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Loaddata();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Loaddata();
            HideSaveMenu();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            Savedata();
            HideSaveMenu();
        }

        #region ========= Click ==========

        private void tbServer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The current text is passed as both value and default, so the dialog opens prefilled.
            tbServer.Text = GetData("Path", tbServer.Text, tbServer.Text);
            ShowSaveMenu();
        }

        private void tbAuthority_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            tbAuthority.Text = GetData("Authority", tbAuthority.Text, tbAuthority.Text);
            ShowSaveMenu();
        }

        private void tbUsername_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            tbUsername.Text = GetData("Username", tbUsername.Text, tbUsername.Text);
            ShowSaveMenu();
        }

        private void tbPassword_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The dialog opens empty, so the stored password is never shown. Whatever value it
            // returns replaces LNL_Password.
            LNL_Password = GetData("Password", "", "");
            // For example, a six-character password shows as "******".
            tbPassword.Text = String.Empty.PadLeft(LNL_Password.Length, '*');
            ShowSaveMenu();
        }

        private void cbxDeleteMissingOwners_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        #endregion ========= Click ==========

        #region ========= metodok ==========

        /// <summary>
        /// Wraps frmMain.GetData with a string InputData that has upper-case entry
        /// (WriteType.Upper). ID is passed by ref, so the result is read from ID.Value afterwards.
        /// </summary>
        private String GetData(string Msg, string Value, string DefValue)
        {
            InputData ID = new InputData(Msg, DefValue, Value, "", "", InputDataType.tString, "", false);
            frmMain.GetData(ref ID, WriteType.Upper);
            return ID.Value;
        }

        private void Loaddata()
        {
            // Reloading before the fields are read means Cancel restores the stored values and
            // drops unsaved edits.
            GS.LoadLENELConfig();

            tbServer.Text = GS.LNL_Server;
            tbAuthority.Text = GS.LNL_Authority;
            tbUsername.Text = GS.LNL_Username;

            LNL_Password = GS.LNL_Password;
            tbPassword.Text = String.Empty.PadLeft(LNL_Password.Length, '*');

            cbxDeleteMissingOwners.IsChecked = GS.LNL_Delete_Missing_Owners;
            cbxWebConfigEnable.IsChecked = GS.LNL_Web_Config_Enable;
        }

        private void Savedata()
        {
            GS.LNL_Server = tbServer.Text;
            GS.LNL_Authority = tbAuthority.Text;
            GS.LNL_Username = tbUsername.Text;
            GS.LNL_Password = LNL_Password;

            GS.LNL_Delete_Missing_Owners = cbxDeleteMissingOwners.IsChecked.Value;
            GS.LNL_Web_Config_Enable = cbxWebConfigEnable.IsChecked.Value;

            // Persists the GS values just set, passing the logged-in user.
            GS.SaveLENELConfig(App.LoggedUser);
        }

        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSaveMenu.Visibility = Visibility.Visible;
        }

        private void HideSaveMenu()
        {
            pnlSaveMenu.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }

        #endregion ========= metodok ==========
    }
}
