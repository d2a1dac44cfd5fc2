using System;
using System.Windows;
using System.Windows.Controls;

using EVLELOR;

namespace GARROLIA_Term
{
    /// <summary>
    /// Nastaveni aplikace pro taxi
    /// </summary>
    public partial class pageFleetSetup : Page
    {
        public pageFleetSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nahraje konfiguraci "interních" pro flotilu
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.FleetSetup);
            LoadFleetConfig();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Pokud je stikdnuto tlacikong -> ukaze se menu "uloz nastaveni"
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        /// <summary>
        /// Vrati uzivatele do menu "system a sluzby"
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
        }

        /// <summary>
        /// spusti ulozeni nastaveni
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveFleetConfig();
            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Shodi zmeny provedene uzivatelem a nahraje puvodni nastaveni
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            LoadFleetConfig();
            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }

        #region PRIVATE metody

        /// <summary>
        /// Zobrazi menu "ulozeni nastaveni"
        /// </summary>
        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSave.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Nahraje z "interni" konfigurace nastaveni flotily
        /// </summary>
        private void LoadFleetConfig()
        {
            GS.LoadFleetConfig();
            cbxUserCanCreatePPlace.IsChecked = GS.FLT_UserCanCreatePPlace;
        }

        /// <summary>
        /// Ulozi konfiguraci pro flotilu do "interni" konfigurace
        /// </summary>
        private void SaveFleetConfig()
        {
            try
            {
                GARROLIA_Obj_Overview old = GS.GetFleetOverview();
                GS.FLT_UserCanCreatePPlace = cbxUserCanCreatePPlace.IsChecked.Value;
                GS.SaveFleetConfig(App.LoggedUser);
                GARROLIA_Obj_Overview upd = GS.GetFleetOverview();
                if (GS.AdminOperLog) { GARROLIA_AOL.Add(old, upd, App.LoggedUser); }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
        #endregion
    }
}
