/*
 * Key options menu that switches the main frame to the double-auth, value-storage or
 * key-pickup-alarm settings pages, or back to the keys page. Button availability is set on every
 * load from global settings and the license.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Key
{
    /// <summary>
    /// Interaction logic for pageKeyOptions.xaml
    /// </summary>
    public partial class pageKeysOptions : Page
    {
        public pageKeysOptions()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            EnableButtons();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Keys);
        }

        private void btnDoubleAuth_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SetDoubleAuthRes);
        }

        private void btnValueStorage_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SetValueStorageBoxes);
        }

        private void EnableButtons()
        {
            // Value storage is disabled but still shown when its setting is off. The pickup alarm
            // button is hidden unless both the email-alert license flag and the alert setting are
            // true.
            btnValueStorage.IsEnabled = EVLELOR.GS.ValueStorage_Enabled;
            btnKeyPickupAlarm.Visibility = frmMain.BoolToVisibility(frmMain.License.btEmailAlert && EVLELOR.GS.KeyPickup_Alert_Enabled);

        }

        private void btnKeyPickupAlarm_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SetKeyPickupAlarm);
        }
    }
}
