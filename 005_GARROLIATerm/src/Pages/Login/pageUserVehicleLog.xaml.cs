/*
 * Lists the logged-in user's incomplete vehicle logs and sends the selected one to editing, to an
 * info dialog, or goes back. On load it subscribes to frmMain.OnVEHICLE_LOG_Changed, reloads the
 * logs and binds them. Each change event repeats that reload and rebind, and unload drops the
 * subscription. Double-click and the Edit button share EditAktLog. Every action that needs a
 * record goes through GetSelectedLog, which returns null after showing a message.
 */
using EVLELOR;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term.Pages.Login
{
    /// <summary>
    /// Interaction logic for pageUserVehicleLog.xaml
    /// </summary>
    public partial class pageUserVehicleLog : Page
    {
        public pageUserVehicleLog()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            frmMain.OnVEHICLE_LOG_Changed += FrmMain_OnVEHICLE_LOG_Changed;
            
            tbUserName.Text = App.LoggedUser.FULLNAME;
            App.LoggedUser.LoadInCompleteVehicleLogs();
            ShowInfos();

            // Preselecting the first row lets Edit and Info work without a click first; an empty
            // list stays unselected, so those actions show the select prompt instead.
            if (lbVehicleLog.Items.Count > 0)
            {
                lbVehicleLog.SelectedIndex = 0;
            }          
        }

        private void FrmMain_OnVEHICLE_LOG_Changed()
        {
            App.LoggedUser.LoadInCompleteVehicleLogs();
            ShowInfos();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing the handler stops reloads for a page that is no longer shown; without it
            // each new load would add another subscription.
            frmMain.OnVEHICLE_LOG_Changed -= FrmMain_OnVEHICLE_LOG_Changed;
        }

        private void ShowInfos()
        {
            // The ListBox's ItemsSource binds to its DataContext, so replacing this object is what
            // refreshes the list.
            lbVehicleLog.DataContext = App.LoggedUser.InCompleteVehicleLogs;
        }

        private void lbVehicleLog_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditAktLog();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            EditAktLog();
        }

        private void EditAktLog()
        {
            GARROLIA_Vehicle_Log sentinel = GetSelectedLog();
            if (sentinel != null)
            {
                // The record is stored before the frame change, so it is already set when the
                // switch happens.
                App.EditVehicleLog = sentinel;
                frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleLogEdit);
            }
        }

        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            GARROLIA_Vehicle_Log sentinel = GetSelectedLog();
            if (sentinel != null)
            {
                frmMain.GetConfirmation(sentinel.GetInfo(GS.AktLanguage), DialogType.tOk, MessageType.tInfo);
            }
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.BackToPrevious);
        }

        private GARROLIA_Vehicle_Log GetSelectedLog()
        {
            // Stays null when nothing is selected or the cast throws, both after a message is
            // shown, so callers only need a null check.
            GARROLIA_Vehicle_Log log = null;
            try
            {
                if (lbVehicleLog.SelectedItem != null)
                {
                    log = (GARROLIA_Vehicle_Log)lbVehicleLog.SelectedItem;
                }
                else
                {
                    frmMain.GetConfirmation(App.GlbStr.SelectResource, DialogType.tOk, MessageType.tInfo);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }

            return log;
        }
    }
}
