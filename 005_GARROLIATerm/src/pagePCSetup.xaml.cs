/*
 * Offers PC-level settings: an alias name kept in the database, the audio volume, and buttons to
 * exit the program or reboot the machine. On load the alias is read into its text box and the
 * volume slider is set from VolumeControl, or disabled when the level cannot be read. Editing the
 * alias swaps the menu panel for a save panel, and Save or Cancel swaps it back. Slider changes go
 * straight to VolumeControl and frmMain.SND_Volume, and the level is stored as SND_VOLUME when the
 * page unloads.
 */
using EVLELOR;
using GalveLor;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static EVLELOR.DAL;

namespace GARROLIA_Term
{
  public partial class pagePCSetup : Page
  {
    string LBR = Environment.NewLine;
    public pagePCSetup()
    {
      InitializeComponent();
    }

    private void btnBack_Click(object sender, RoutedEventArgs e)
    {
      frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.PCSetup);
      tbAliasName.Text = GetParamPROP2FromDB(PRG_PARAMS_Enum.ALIAS, Environment.MachineName);
      VolumeControl.GetWaveOutVolume();
      int vol = VolumeControl.GetVolume();

      // A negative level means the volume is unavailable. The slider is parked at 0 and disabled,
      // and a warning is shown.
      if (vol < 0)
      {
        sldVolume.Value = 0;
        sldVolume.IsEnabled = false;
        frmMain.GetConfirmation(App.GlbStr.Cantaccessvolume, DialogType.tOk, MessageType.tWarning);
        return;
      }

      sldVolume.IsEnabled = true;
      // Assigning Value raises ValueChanged when the value differs. The loaded level is then
      // passed back through SetVolume and copied to frmMain.SND_Volume.
      sldVolume.Value = vol;
    }

    private void tbAliasName_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      InputData inputData = new InputData(App.GlbStr.AliasName, tbAliasName.Text, tbAliasName.Text, string.Empty, string.Empty, InputDataType.tString, string.Empty, true);
      frmMain.GetData(ref inputData);
      tbAliasName.Text = inputData.Value;
      // The save panel is shown even if the dialog returns the same text.
      ShowSaveMenu();
    }

    private void btnTryVolume_Click(object sender, RoutedEventArgs e)
    {
      frmMain.PlayEffect(SND_Effect_Name.Enter);
    }

    private void btnExit_Click(object sender, RoutedEventArgs e)
    {
      if (frmMain.GetConfirmation(App.GlbStr.CloseTheProgram + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
      {
        if (EVLELOR.GS.AdminOperLog) { GARROLIA_AOL.AddCommand("Exit program.", App.LoggedUser); }
        System.Windows.Application.Current.Shutdown();
      }
    }

    private void btnReboot_Click(object sender, RoutedEventArgs e)
    {
      if (frmMain.GetConfirmation(App.GlbStr.Rebootthesystem + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
      {
        if (EVLELOR.GS.AdminOperLog) { GARROLIA_AOL.AddCommand("Reboot the system.", App.LoggedUser); }
        // The admin log entry is written before Reboot is called, then the application shuts
        // itself down.
        Win32Tools.Reboot();
        System.Windows.Application.Current.Shutdown();
      }
    }

    private void sldVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
      try
      {
        // Each slider move applies the level at once. A failure is shown as an error and leaves
        // frmMain.SND_Volume unchanged.
        VolumeControl.SetVolume((int)sldVolume.Value);
        frmMain.SND_Volume = (int)sldVolume.Value;
      }
      catch (Exception ex)
      {
        frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
      }
    }

    private void Page_Unloaded(object sender, RoutedEventArgs e)
    {
      // Skips saving when the volume cannot be read, so the disabled slider's 0 does not overwrite
      // the stored level.
      if (VolumeControl.GetVolume() >= 0)
      {
        P_VAR_I_SET("SND_VOLUME", (int)sldVolume.Value);
      }
    }

    private void ShowSaveMenu()
    {
      pnlMenu.Visibility = Visibility.Collapsed;
      pnlSave.Visibility = Visibility.Visible;
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
      // Cancel only swaps the panels back. The edited alias stays in the text box but is not
      // stored.
      pnlSave.Visibility = Visibility.Collapsed;
      pnlMenu.Visibility = Visibility.Visible;
    }

    private void btnSave_Click(object sender, RoutedEventArgs e)
    {
      SetPrgParamPROP2(PRG_PARAMS_Enum.ALIAS, tbAliasName.Text);
      pnlSave.Visibility = Visibility.Collapsed;
      pnlMenu.Visibility = Visibility.Visible;
    }

    private void SaveDatePanel()
    {
      if (EVLELOR.GS.AdminOperLog)
      {
        GARROLIA_AOL.Add(EVLELOR.GARROLIA_Object_Type.GeneralSetting, null, null, "", AOL_Operation_Type.Modify, "Alias name: " + tbAliasName.Text, App.LoggedUser);
      }
    }
  } // pagePCSetup class
} // GARROLIA_Term namespace
