/*
 * Shows the hardware setup menu. The constructor enables each hardware button only when the
 * logged-in user has the matching right, and the camera button also depends on the license.
 * Page_Loaded then sets the header and plays a fade-and-slide entrance animation. Each click
 * handler passes one frame identifier to frmMain.ChangeFrameSrc to switch the shown page, and the
 * back button returns to the system menu.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using GARROLIA_Term.Common;

namespace GARROLIA_Term
{   
    public partial class pageHardwareMenu : Page
    {
        #region --- Local Fields ---
        #region --- Local Fields ---

        /// <summary>
        /// Buttons that get the fade and margin animation in Page_Loaded; a button not added here
        /// appears without animating.
        /// </summary>
        List<Button> AnimatedButtons = new List<Button>();

        #endregion --- Local Fields ---
        #endregion --- Local Fields ---

        public pageHardwareMenu()
        {
            InitializeComponent();

            // Filled after InitializeComponent, since the named button fields refer to the
            // elements built from the XAML.
            AnimatedButtons.Add(btnNetwork);
            AnimatedButtons.Add(btnAlcSensor);
            AnimatedButtons.Add(btnBlocks);
            AnimatedButtons.Add(btnCardReader);
            AnimatedButtons.Add(btnFPReader);
            AnimatedButtons.Add(btnCamera);

            // A button is disabled, not hidden, when the user lacks the right, so the layout stays
            // the same for every user.
            btnNetwork.IsEnabled = App.LoggedUser.UserRights.R_SY_HW_Network;
            btnAlcSensor.IsEnabled = App.LoggedUser.UserRights.R_SY_HW_AlcSens;
            btnBlocks.IsEnabled = App.LoggedUser.UserRights.R_SY_HW_Block;
            btnCardReader.IsEnabled = App.LoggedUser.UserRights.R_SY_HW_CReader;
            btnFPReader.IsEnabled = App.LoggedUser.UserRights.R_SY_HW_FPrint;

            // The camera uses two separate checks: the license flag decides visibility and the
            // user right decides enabled state, so the button is usable only when both are true.
            btnCamera.Visibility = frmMain.BoolToVisibility(frmMain.License.btCamera);
            btnCamera.IsEnabled = App.LoggedUser.UserRights.R_SY_HW_Camera;
        }

        #region --- Button Events ---

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.HardwareMenu);

            // One opacity animation, from 0 to 1 over 500 ms, is reused for the panel and every
            // button, so they all fade in together.
            DoubleAnimation OpacityAnim = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(500)));
            pnlSetupButtons.BeginAnimation(StackPanel.OpacityProperty, OpacityAnim);

            // Each button's margin goes from 68 to 10 on every side over 400 ms. At the same time
            // the panel's left margin goes from 150 to 0 while its top stays at 50, so the group
            // slides left as the buttons close up.
            ThicknessAnimation MarginButtonAnim = new ThicknessAnimation(new Thickness(68), new Thickness(10), new Duration(TimeSpan.FromMilliseconds(400)));
            ThicknessAnimation MarginSubAnim = new ThicknessAnimation(new Thickness(150, 50, 0, 0), new Thickness(0, 50, 0, 0), new Duration(TimeSpan.FromMilliseconds(400)));

            pnlSetupButtons.BeginAnimation(StackPanel.MarginProperty, MarginSubAnim);

            foreach (Button btn in AnimatedButtons)
            {
                btn.BeginAnimation(StackPanel.OpacityProperty, OpacityAnim);
                btn.BeginAnimation(StackPanel.MarginProperty, MarginButtonAnim);
            }
        }

        private void btnNetwork_Click(object sender, RoutedEventArgs e) { frmMain.ChangeFrameSrc(GARROLIAFrame.NetworkSetup); }

        private void btnBlocks_Click(object sender, RoutedEventArgs e) { frmMain.ChangeFrameSrc(GARROLIAFrame.CANBusSetup); }

        private void btnCardReader_Click(object sender, RoutedEventArgs e) { frmMain.ChangeFrameSrc(GARROLIAFrame.CardReaderSetup); }

        private void btnFPReader_Click(object sender, RoutedEventArgs e) { frmMain.ChangeFrameSrc(GARROLIAFrame.FPReaderSetup); }

        private void btnAlcSensor_Click(object sender, RoutedEventArgs e) { frmMain.ChangeFrameSrc(GARROLIAFrame.AlcSensorSetup); }

        private void btnBack_Click(object sender, RoutedEventArgs e) { frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu); }
        private void btnInputOutput_Click(object sender, RoutedEventArgs e) { frmMain.ChangeFrameSrc(GARROLIAFrame.InputOutputSetup); }     
        
        private void btnCamera_Click(object sender, RoutedEventArgs e) 
        { 
            frmMain.ChangeFrameSrc(GARROLIAFrame.CameraSetup); 
        }

        #endregion --- Button Events ---
    }
}
