/*
 * Shows the main menu for the logged-in user. The constructor enables each button from that user's
 * rights and, for some buttons, GS feature flags or the license. Page_Loaded slides the button
 * panel in while the listed buttons fade in and their margins shrink. Each click handler switches
 * the main frame through frmMain.ChangeFrameSrc, and logout goes through App.Logout.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System;
using EVLELOR;

namespace GARROLIA_Term
{
  /// <summary>
  /// Interaction logic for pageMainMenu.xaml
  /// </summary>
  public partial class pageMainMenu : Page
  {
    /// <summary>
    /// These are the buttons Page_Loaded animates. A button left out of this list appears without
    /// the fade and margin effect.
    /// </summary>
    private List<Button> AnimatedButtons = new List<Button>();

   public pageMainMenu()
    {
      InitializeComponent();
      AnimatedButtons.Add(btnLog);
      AnimatedButtons.Add(btnReports);
      AnimatedButtons.Add(btnOwners);
      AnimatedButtons.Add(btnFleet);
      AnimatedButtons.Add(btnGroups);
      AnimatedButtons.Add(btnKeys);
      AnimatedButtons.Add(btnSetup);
      AnimatedButtons.Add(btnBooking);
      AnimatedButtons.Add(btnTimeRestriction);
      AnimatedButtons.Add(btnRightGroups);
      AnimatedButtons.Add(btnLockup);

      // prepare menu enablings
      btnLog.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_Log;
      btnReports.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_Report;
      btnOwners.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_Owners_VIEW;
      btnGroups.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_Groups_VIEW;
      btnKeys.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_Keys_VIEW;
      btnSetup.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_Setup;
      // Booking, lockup and fleet need more than a single right, so dedicated checks decide them.
      btnBooking.IsEnabled = CheckBookingEnabled();
      // The non-short-circuit & evaluates both flags, but with plain bools the result equals &&.
      btnTimeRestriction.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_TRest_VIEW & GS.TRest_Enabled;
      btnRightGroups.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_RiGroups_VIEW;
      btnLockup.IsEnabled = CheckLockupEnabled();
      btnFleet.IsEnabled = CheckFleetEnabled();

    }

    private bool CheckFleetEnabled()
    {
      // The license is checked first, so without the fleet module the user's fleet right is
      // ignored.
      if (!frmMain.License.btFleetMgmt){return false;}
      return App.LoggedUser.LoggedAC.UserRights.R_Fleet;
    }
    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      // use animations available in wpf directly
      DoubleAnimation da = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(500)));
      // Each button's margin shrinks from 68 to 10 on all sides over 400 ms while its opacity
      // rises from 0 to 1 over 500 ms.
      ThicknessAnimation ta = new ThicknessAnimation(new Thickness(68), new Thickness(10), new Duration(TimeSpan.FromMilliseconds(400)));
      // The panel's left margin goes from 150 to 0, so it slides in from the right.
      ThicknessAnimation ta2 = new ThicknessAnimation(new Thickness(150,0,0,0), new Thickness(0), new Duration(TimeSpan.FromMilliseconds(400)));
      pnlMenuButtons.BeginAnimation(FrameworkElement.MarginProperty, ta2);

     foreach(Button b in AnimatedButtons)
      {
        b.BeginAnimation(Button.OpacityProperty, da);
        b.BeginAnimation(Button.MarginProperty, ta);
      }
    }

    /// <summary>
    /// Booking off gives false. Booking on without the admin-only restriction gives true. Booking
    /// on with that restriction gives the user's rgtBookingAdmin right.
    /// </summary>
    private bool CheckBookingEnabled()
    {
      bool retval = false;
      if (GS.Booking_Enabled)
      {
        if (GS.Booking_Only_BookingAdmin)
        {
          if (App.LoggedUser.LoggedAC.UserRights.rgtBookingAdmin)
          {
            retval = true;
          }
        }
        else
        {
          retval = true;
        }
      }
      return retval;
    }

    /// <summary>
    /// Same pattern as booking, except the admin-only case requires membership in the
    /// TERMINAL_ADMIN group.
    /// </summary>
    private bool CheckLockupEnabled()
    {
      bool retval = false;
      if (GS.Lockup_Enabled)
      {
        if (GS.Lockup_Edit_Only_Admin)
        { 
          if (App.LoggedUser.LoggedAC.UserRights.IsInGroup("TERMINAL_ADMIN"))            
          {
            retval = true;
          }
        }
        else
        {
          retval = true;
        }
      }
      return retval;
    }

    #region Events

    private void btnBack_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.AccessCode);
    }

    private void btnLog_Click(object sender, RoutedEventArgs e)
    {
      // Open the new LogSelector
      if (GS.AdminOperLog && App.LoggedUser.UserRights.rgtWebAdmin) // Enable the Log selector for WebAdmin user
      {
        // This condition reads App.LoggedUser.UserRights directly, whereas the enablings above
        // read App.LoggedUser.LoggedAC.UserRights.
        frmMain.ChangeFrameSrc(GARROLIAFrame.LogSelector);
      }
        else
      {
        // Any other case opens the plain log frame.
        frmMain.ChangeFrameSrc(GARROLIAFrame.Log);
      }
    }

    private void btnReport_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.Reports);
    }


    private void btnOwners_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.UserList);
    }

    private void btnGroups_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.GroupList);
    }

    private void btnKeys_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.Keys);
    }

    private void btnSetup_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
    }

    private void btnLogout_Click(object sender, RoutedEventArgs e)
    {
      App.Logout();
    }

    #endregion

    private void btnBooking_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.Booking);
    }

    private void btnTimeRestriction_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.TimeRestrictions);
    }

    private void btnRightGroups_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.RightGroupList);
    }

    private void btnLockup_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.LockUp);
    }

    private void btnFleet_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.Fleet);
    }
  }
}
