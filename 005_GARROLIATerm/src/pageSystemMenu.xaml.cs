/*
 * Shows the system settings menu and routes each choice to its setup page. The constructor
 * collects twelve setting buttons into a list and enables each one from the logged-in user's
 * rights. Page_Loaded then sets the header and fades and slides the button panel and those listed
 * buttons into place. The click handlers ask frmMain to swap the frame to the matching page, and
 * this page keeps no settings state of its own.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageSystemMenu.xaml
    /// </summary>
    public partial class pageSystemMenu : Page
    {
        /// <summary>
        /// Buttons that Page_Loaded fades and resizes one by one; a button left out of this list
        /// only moves and fades along with its panel.
        /// </summary>
        List<Button> AnimatedButtons = new List<Button>();
        public pageSystemMenu()
        {
            InitializeComponent();

            AnimatedButtons.Add(btnDateTime);
            AnimatedButtons.Add(btnTiming);
            AnimatedButtons.Add(btnDailyReport);
            AnimatedButtons.Add(btnBooking);
            AnimatedButtons.Add(btnLockup);
            AnimatedButtons.Add(btnSecurity);
            AnimatedButtons.Add(btnSMTP);
            AnimatedButtons.Add(btnComputer);
            AnimatedButtons.Add(btnLogin);
            AnimatedButtons.Add(btnGeneral);
            AnimatedButtons.Add(btnHardware);
            AnimatedButtons.Add(btnFleet);

            // Enabled states are read once, from App.LoggedUser, while the page is built, so a
            // later change to the user's rights does not reach a page that already exists.
            btnBooking.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_Booking;
            btnComputer.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_Computer;
            btnDailyReport.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_DailyRep;
            btnDateTime.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_DateTime;
            btnGeneral.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_General;
            btnHardware.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_Hardware;
            btnLockup.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_Lockup;
            btnLogin.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_Login;
            btnSecurity.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_Security;
            btnSMTP.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_Email;
            btnTiming.IsEnabled = App.LoggedUser.UserRights.R_ST_SY_Timing;
            // Fleet needs both the user right and the license flag. With bool operands, & is a
            // logical AND that evaluates both sides, so a true right and a false license leave the
            // button disabled.
            btnFleet.IsEnabled = App.LoggedUser.UserRights.R_Fleet & frmMain.License.btFleetMgmt;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.SystemMenu);

            // One opacity animation from 0 to 1 over 500 ms is shared by the panel and every
            // listed button, so they all fade in together.
            DoubleAnimation da = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(500)));
            pnlSetupButtons.BeginAnimation(OpacityProperty, da);

            // ta1 shrinks each button's uniform margin from 68 to 10 over 400 ms, so the buttons
            // appear to grow into place. ta2 cuts the panel's left margin from 150 to 0 and keeps
            // its top at 50, sliding it in from the right.
            ThicknessAnimation ta1 = new ThicknessAnimation(new Thickness(68), new Thickness(10), new Duration(TimeSpan.FromMilliseconds(400)));
            ThicknessAnimation ta2 = new ThicknessAnimation(new Thickness(150, 50, 0, 0), new Thickness(0, 50, 0, 0), new Duration(TimeSpan.FromMilliseconds(400)));
            pnlSetupButtons.BeginAnimation(MarginProperty, ta2);

            // Starting the button animations in the same call as the panel's makes the fade,
            // shrink and slide run together.
            foreach (Button Btn in AnimatedButtons)
            {
                Btn.BeginAnimation(OpacityProperty, da);
                Btn.BeginAnimation(MarginProperty, ta1);
            }
        }

        /// <summary>
        /// Goes back up to the parent setup page.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
        }

        /// <summary>
        /// Each handler below only switches the frame content through frmMain.ChangeFrameSrc. User
        /// rights are applied through the enabled states set in the constructor and are not checked
        /// again here.
        /// </summary>
        private void btnDateTime_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.DateTimeSetup);
        }

        private void btnTiming_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.TimingSetup);
        }

        private void btnDailyReport_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.DailyReport);
        }

        private void btnGDPR_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.GDPR);
        }

        private void btnBooking_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.BookingSetup);
        }

        private void btnLockup_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.LockupSetup);
        }

        private void btnSecurity_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SecuritySetup);
        }

        private void btnSMTP_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SMTPSetup);
        }

        private void btnComputer_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.PCSetup);
        }

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.LoginSetup);
        }

        private void btnGeneral_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.GeneralSetup);
        }

        private void btnHardware_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.HardwareMenu);
        }

        private void btnFleet_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.FleetSetup);
        }
    }
}
