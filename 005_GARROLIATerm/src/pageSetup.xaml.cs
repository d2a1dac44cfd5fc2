/*
 * Shows the setup menu, a set of buttons that each switch the main frame to a setup page through
 * frmMain.ChangeFrameSrc. The constructor enables most buttons from the logged user's rights.
 * Page_Loaded fills the terminal and system version labels, then fades and slides the button panel
 * and the listed buttons into place. The support button writes to the admin operation log when
 * logging is on, then starts remote support and sends the application to the tray.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Linq;

using EVLELOR;
using EVLELOR.DataContexts;

namespace GARROLIA_Term
{
    public partial class pageSetup : System.Windows.Controls.Page
    {
        #region variables declaration

        /// <summary>
        /// Buttons that Page_Loaded fades in and tightens one by one; buttons missing from this
        /// list get only the panel's animation.
        /// </summary>
        List<Button> AnimatedButtons = new List<Button>();

        #endregion


        #region constructor

        public pageSetup()
        {
            InitializeComponent();

            AnimatedButtons.Add(btnInfo);
            AnimatedButtons.Add(btnCabinet);
            AnimatedButtons.Add(btnDatabase);
            AnimatedButtons.Add(btnCommands);
            AnimatedButtons.Add(btnSync);
            AnimatedButtons.Add(btnSupport);
            AnimatedButtons.Add(btnSystem);
            AnimatedButtons.Add(btnLanguage);
            AnimatedButtons.Add(btnLicence);
            AnimatedButtons.Add(btnTemp1);
            AnimatedButtons.Add(btnTemp2);


            // Eight buttons follow the user's rights, while btnLicence, btnTemp1 and btnTemp2 keep
            // the IsEnabled set in markup.
            btnInfo.IsEnabled = App.LoggedUser.UserRights.R_ST_Info;
            btnCabinet.IsEnabled = App.LoggedUser.UserRights.R_ST_Cabinet;
            btnDatabase.IsEnabled = App.LoggedUser.UserRights.R_ST_Database;
            btnCommands.IsEnabled = App.LoggedUser.UserRights.R_ST_Commands;
            // Sync also needs the license's btSync flag, so a user who has the right but no
            // license sees the button disabled.
            btnSync.IsEnabled = App.LoggedUser.UserRights.R_ST_Sync && frmMain.License.btSync;
            btnSupport.IsEnabled = App.LoggedUser.UserRights.R_ST_Support;
            btnSystem.IsEnabled = App.LoggedUser.UserRights.R_ST_System;
            btnLanguage.IsEnabled = App.LoggedUser.UserRights.R_ST_Language;
        }

        #endregion


        #region main events

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

            // Four-part version of the running assembly, shown after the localized label text.
            System.Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Content = App.GlbStr.Terminalversion + ": " + v.ToString();


            ShowSysVersion();

            // A single 500 ms fade from 0 to 1, shared by the panel and every listed button.
            DoubleAnimation myDoubleAnimation1 = new DoubleAnimation(0, 1,
                     new Duration(TimeSpan.FromMilliseconds(500)));
            pnlSetupButtons.BeginAnimation(UserControl.OpacityProperty, myDoubleAnimation1);


            ProcessLicense();

            // Each button's margin shrinks from 68 to 10 on all sides over 400 ms. Meanwhile
            // thicknessAnimation1 moves the panel's left margin from 150 to 0 with its top kept at
            // 50, so the buttons slide left and close up together.
            ThicknessAnimation thicknessAnimation = new ThicknessAnimation(
                         new Thickness(68), new Thickness(10),
                         new Duration(TimeSpan.FromMilliseconds(400)));

            ThicknessAnimation thicknessAnimation1 = new ThicknessAnimation(
                            new Thickness(150, 50, 0, 0), new Thickness(0, 50, 0, 0),
                            new Duration(TimeSpan.FromMilliseconds(400)));

            pnlSetupButtons.BeginAnimation(StackPanel.MarginProperty, thicknessAnimation1);

            foreach (Button animatedButton in AnimatedButtons)
            {
                animatedButton.BeginAnimation(UserControl.OpacityProperty, myDoubleAnimation1);
                animatedButton.BeginAnimation(StackPanel.MarginProperty, thicknessAnimation);
            }
        }

        private void ShowSysVersion()
        {
            lblSysVersion.Content = App.GlbStr.System + " " + App.GlbStr.Version.ToLower() + ": ";
            // Reads parameter row 12 for GS.SYSGID and appends its PROP2. If no row comes back,
            // the label keeps only the prefix ending in ": ".
            P_TBL_PRG_PARAMS_GETResult Rec = DAL.P_TBL_PRG_PARAMS_GET(GS.SYSGID, 12).FirstOrDefault();
            if (Rec != null) { lblSysVersion.Content = lblSysVersion.Content.ToString() + Rec.PROP2; };
        }


        #region handle pressing on buttons

        private void btnCabinet_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.CabinetSetup);
        }

        private void btnCommands_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SendCommands);
        }

        private void btnVoiceFeedBack_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.VoiceFeedBack);
        }

        private void btnLenel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Lenel);
        }

        private void btnBack_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        private void btnInfo_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemInfo);
        }

        private void btnDatabase_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.DatabaseSetup);
        }

        private void btnSystem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Opens the same SystemMenu page that the SMTP setup page's back button returns to.
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
        }

        private void btnNetwork_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.NetworkSetup);
        }

        private void btnSync_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SyncSetup);
        }

        private void btnLanguage_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.LanguageSetup);
        }

        private void btnLicence_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }
        private void btnHardware_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.HardwareMenu);
        }


        private void btnSupport_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The log entry is written before the launch, so it is kept even if starting the tool
            // fails. The application then moves to the tray.
            if (GS.AdminOperLog)
            { GARROLIA_AOL.AddCommand("Start TeamViewer.", App.LoggedUser); }
            frmMain.StartTeamViewer();
            frmMain.AppToTray();
        }
        #endregion handle pressing on buttons

        #endregion main events


        #region utility methods
        private void ProcessLicense()
        {


        }

        #endregion utility method
    }
}
