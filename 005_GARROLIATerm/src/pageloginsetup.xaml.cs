/*
 * Lets an operator view and edit the login-related terminal settings stored in GS. LoadLoginConfig
 * copies the stored values into text boxes and check boxes. The input handlers change only those
 * controls. SaveLoginConfig writes the controls back to GS when the user confirms. Each edit calls
 * ShowSaveMenu, which swaps the menu panel for the save panel. Cancel reloads the stored values,
 * Save persists the edited ones, and both bring the menu panel back. A newly chosen default login
 * filter waits in pendingFilterOption until save, and the key-description flag lives on the view
 * model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System;
using GARROLIA_Term.Common;
using EVLELOR;
using GARROLIA_Term.ViewModels.Pages.Menu.Setup.System;


namespace GARROLIA_Term
{
  /// <summary>
  /// Interaction logic for pageLoginSetup.xaml
  /// </summary>
  public partial class pageLoginSetup : Page
  {
    private readonly LoginSetupViewModel dataContext;
    private string LBR = Environment.NewLine;

    private SysStateProps sysprops = new SysStateProps();
    /// <summary>
    /// Holds the default login filter picked since the last load; null means no new choice, so
    /// saving leaves the stored default as it is.
    /// </summary>
    private GARROLIA_SelectOption pendingFilterOption;
    
    public pageLoginSetup()
    {
      InitializeComponent();

      // This is read after InitializeComponent so the DataContext is in place. LoadLoginConfig and
      // the delegate below both dereference it.
      dataContext = this.DataContext as LoginSetupViewModel;

      LoadLoginConfig();
      if (GS.ServiceMode) { sysprops.Vis_ServiceMode = Visibility.Visible; }
      // The view model calls this delegate. Reusing the check box handler with this and null just
      // shows the save panel, like any other edit.
      dataContext.OnIsKeyDescriptionEnable = () =>
      {
        CheckBox_Click(this, null);    //simulate click of checkbox
      };
    }

   
    private void btnBack_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
    }


    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.LoginSetup);
    }


    private void LoadLoginConfig()
    {
      GS.LoadLoginConfig();
      // Clearing the choice here stops a filter that was picked and then cancelled from being
      // written by a later save.
      pendingFilterOption = null;
      tbKeyopentime.Text = GS.Relay_Open_Time.ToString();
      tbMaxopenkeycnt.Text = GS.Max_Open_KeyCnt.ToString();
      tbRemovableKeysCntPerLogin.Text = GS.Removable_KeyCnt_Per_Login.ToString();
      tbMaxshowkeycnt.Text = GS.Max_Show_KeyCnt.ToString();
      cbxAutoOpenSingleRe.IsChecked = GS.AutoOpenSingleRes;
      cbxRandomKeyPickup.IsChecked = GS.RandomKeyPickup;
      cbxWorktime_Enabled.IsChecked = GS.Worktime_Enabled;
      cbxUserMustReturnPickedUpKeys.IsChecked = GS.User_Must_Put_Back_Keys_Bef_Pickup;
      cbxLoginKeyGroupsAutoShow.IsChecked = GS.Login_Keygroups_Auto_Show;
      dataContext.IsKeyDescriptionEnable = GS.IsKeyDescriptionEnable;
      // The option flagged Selected is shown as the current default. If none is flagged, the text
      // box keeps whatever it showed before.
      GARROLIA_SelectOption ao = frmMain.GetLoginFilterOptions().FirstOrDefault(o => o.Selected == true);
      if (ao != null)
      {
        tbDefFilterLogin.Text = ao.Name;
      }
    }


    private void SaveLoginConfig()
    {
      try
      {
        // Snapshots are taken before and after the write so the admin operation log can record
        // what changed.
        GARROLIA_Obj_Overview before = GS.GetLoginOverview();
        // The logout time is always one more than the relay open time, so an open time of 10 saves
        // a logout time of 11. Convert.ToInt32 throws on non-numeric text, and the catch below
        // handles it. GS fields assigned before that point keep their new values.
        GS.OperLogoutTime = (GS.Relay_Open_Time = Convert.ToInt32(tbKeyopentime.Text)) + 1;
        GS.Max_Open_KeyCnt = Convert.ToInt32(tbMaxopenkeycnt.Text);
        GS.Removable_KeyCnt_Per_Login= Convert.ToInt32(tbRemovableKeysCntPerLogin.Text);
        GS.Max_Show_KeyCnt = Convert.ToInt32(tbMaxshowkeycnt.Text);
        // IsChecked is a nullable bool. The cast throws if it is null, and that exception is also
        // handled by the catch.
        GS.AutoOpenSingleRes = (bool)cbxAutoOpenSingleRe.IsChecked;
        GS.RandomKeyPickup = (bool)cbxRandomKeyPickup.IsChecked;
        GS.Worktime_Enabled = (bool)cbxWorktime_Enabled.IsChecked;
        GS.User_Must_Put_Back_Keys_Bef_Pickup = (bool)cbxUserMustReturnPickedUpKeys.IsChecked;
        GS.Login_Keygroups_Auto_Show = (bool)cbxLoginKeyGroupsAutoShow.IsChecked;
        GS.IsKeyDescriptionEnable = dataContext.IsKeyDescriptionEnable;
        // The stored default filter is overwritten only when a new option was chosen on this page.
        if (pendingFilterOption != null)
        {
          GS.Login_Def_Filter_Option = pendingFilterOption.Value;
        }
        GS.SaveLoginConfig(App.LoggedUser);
        GARROLIA_Obj_Overview after = GS.GetLoginOverview();
        if (GS.AdminOperLog)
        {
          GARROLIA_AOL.Add(before, after, App.LoggedUser);
        } 
      }
      catch (Exception ex)
      {
        // Any failure is reported in an OK-only error dialog. The caller still switches back to
        // the menu panel.
        frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
      }
    }
    
   
    private void ShowSaveMenu()
    {
      pnlMenu.Visibility = Visibility.Hidden;
      pnlSave.Visibility = Visibility.Visible;
    }


    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
      // Reloading from GS drops every unsaved edit, including the pending filter choice.
      LoadLoginConfig();
      pnlSave.Visibility = Visibility.Hidden;
      pnlMenu.Visibility = Visibility.Visible;
    }


    private void btnSave_Click(object sender, RoutedEventArgs e)
    {
      // The panels swap back whether or not the save succeeded.
      SaveLoginConfig();
      pnlSave.Visibility = Visibility.Hidden;
      pnlMenu.Visibility = Visibility.Visible;
    }

    private void tbKeyopentime_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      InputData id = new InputData(App.GlbStr.Keyopentime, tbKeyopentime.Text, tbKeyopentime.Text, "1", "2", InputDataType.tInteger, "", true);
      frmMain.GetData(ref id);
      // Only the value returned by GetIntFromString goes into the text box, and SaveLoginConfig
      // later parses that text.
      int x = frmMain.GetIntFromString(id.Value, 4, 60, 10);
      tbKeyopentime.Text = x.ToString();
      ShowSaveMenu();
    }


    private void tbMaxopenkeycnt_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      InputData id = new InputData(App.GlbStr.Maxopenkeycnt, tbMaxopenkeycnt.Text, tbMaxopenkeycnt.Text, "1", "2", InputDataType.tInteger, "", true);
      frmMain.GetData(ref id);
      int x = frmMain.GetIntFromString(id.Value, 1, 10, 2);
      tbMaxopenkeycnt.Text = x.ToString();
      ShowSaveMenu();
    }
    
    
    private void tbRemovableKeysCntPerLogin_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      InputData id = new InputData(App.GlbStr.RemoKeysCntLogin, tbRemovableKeysCntPerLogin.Text, tbRemovableKeysCntPerLogin.Text, "1", "4", InputDataType.tInteger, "", true);
      frmMain.GetData(ref id);
      int x = frmMain.GetIntFromString(id.Value, 1, 1000, 5);
      tbRemovableKeysCntPerLogin.Text = x.ToString();
      ShowSaveMenu();
    }

    private void tbMaxshowkeycnt_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      InputData id = new InputData(App.GlbStr.Maxshowkeycnt, tbMaxshowkeycnt.Text, tbMaxshowkeycnt.Text, "1", "3", InputDataType.tInteger, "", true);
      frmMain.GetData(ref id);
      int x = frmMain.GetIntFromString(id.Value, 10, 400, 25);
      tbMaxshowkeycnt.Text = x.ToString();
      ShowSaveMenu();
    }

    private void cbxRandomKeyPickup_Click(object sender, RoutedEventArgs e)
    {
      // The warning appears only when the box is being ticked. The save panel is shown either way.
      if ((bool)((CheckBox)sender).IsChecked)
      {
        frmMain.GetConfirmation(App.GlbStr.RndKeyPckMsg, DialogType.tOk, MessageType.tWarning);
      }
      ShowSaveMenu();
    }

    private void Page_Unloaded(object sender, RoutedEventArgs e)
    {
      
    }

    private void CheckBox_Click(object sender, RoutedEventArgs e)
    {
      ShowSaveMenu();
    }

    private void tbDefFilterLogin_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      List<GARROLIA_SelectOption> aos = frmMain.GetLoginFilterOptions();

      // A null result means nothing was chosen. The text, the pending option and the panels then
      // stay as they were.
      ISelectable res = frmMain.SelectItem2(App.GlbStr.DefFilterLogin, aos, ItemSelectionMode.One);
      if (res != null)
      {
        GARROLIA_SelectOption sel = res as GARROLIA_SelectOption;
        pendingFilterOption = sel;
        tbDefFilterLogin.Text = sel.Name;
        ShowSaveMenu();
      }      
    }
  }
}
