using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term
{
    /// <summary>
    /// The setup menu's Commands page (pageSetup's Commands button, R_ST_Commands): the one command page there is,
    /// the database collation change (pageCollation, whose Back returns here).
    /// </summary>
    public partial class pageSendCommands : Page
    {
        public pageSendCommands()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.SendCommands);
        }

        private void btnCollation_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Collation);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
        }
    }
}
