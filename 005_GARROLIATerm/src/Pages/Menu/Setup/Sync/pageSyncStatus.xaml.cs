/*
 * Shows sync cache statistics from DAL.P_TBL_SYNC_CACHE_STAT in a list, loading them when the page
 * opens and again when Refresh is pressed.
 */
using LanlezaWPF;
using EVLELOR;
using System.Windows; 
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Setup.Sync
{
    /// <summary>
    /// Interaction logic for pageSyncStatus.xaml
    /// </summary>
    public partial class pageSyncStatus : Page
    {
        public pageSyncStatus()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            LoadStat();
        }

        #region Buttons_Click


        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SyncSetup);
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            LoadStat();
        }


        #endregion

        

        private void LoadStat()
        {
            // The indicator is shown and hidden within one synchronous call on the UI thread.
            dplRefresh.Visibility = Visibility.Visible;
            var lst = DAL.P_TBL_SYNC_CACHE_STAT();
            // The returned list becomes the DataContext of the list view, whose bindings decide
            // what is shown.
            slvSyncStat.DataContext = lst;
            dplRefresh.Visibility = Visibility.Hidden;
        }


    }
}
