/*
 * Fleet submenu page: on load it enables each of its three navigation buttons only when the
 * logged-in access code holds the matching view right. Each button click asks frmMain to swap the
 * main frame to the vehicle list, the parking place list, the vehicle log or back to the main
 * menu.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Fleet
{
    /// <summary>
    /// Interaction logic for pageFleet.xaml
    /// </summary>
    public partial class pageFleet : Page
    {
        public pageFleet()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Rights are read again on every Loaded event, so a page shown again reflects the
            // current user's rights.
            btnParkPlaces.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_PPlace_VIEW;
            btnVehicles.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_Vehicle_VIEW;
            btnVehicleLog.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_VehLog_VIEW;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private void btnVehicles_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleList);
        }

        private void btnParkPlaces_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.ParkPlaceList);
        }

        private void btnVehicleLog_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.VehicleLog);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }
    }
}
