using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;
using GARROLIA_Term.ViewModels.Pages.Menu.Setup.System;

namespace GARROLIA_Term
{
    /// <summary>
    /// The timing settings of the system menu (the timing panel of the older pageSystemSetup on its own page): key
    /// open time, keys opened and shown, door times and alarm timeouts, auto logout and screen off, the door input
    /// inversions, and the time a key's description is asked for (TimingSetupViewModel).
    /// </summary>
    public partial class pageTimingSetup : Page
    {
        private readonly TimingSetupViewModel dataContext;

        public pageTimingSetup()
        {
            InitializeComponent();
            dataContext = this.DataContext as TimingSetupViewModel;
            LoadTimeConfig();
            dataContext.OnKeyDescriptionTime = ShowSaveMenu;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.TimingSetup);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void LoadTimeConfig()
        {
            GS.LoadTimeConfig();
            tbKeyopentime.Text = GS.Relay_Open_Time.ToString();
            tbMaxopenkeycnt.Text = GS.Max_Open_KeyCnt.ToString();
            tbMaxshowkeycnt.Text = GS.Max_Show_KeyCnt.ToString();
            tbMaxdoor1time.Text = GS.Door1_Max_time.ToString();
            tbMaxdoor2time.Text = GS.Door2_Max_time.ToString();
            tbDoor0alarmTMO.Text = GS.Maindoor_Alarm_TMO.ToString();
            tbDoor1alarmTMO.Text = GS.Door1_Alarm_TMO.ToString();
            tbDoor2alarmTMO.Text = GS.Door2_Alarm_TMO.ToString();
            tbBoxDoorAlarmTMO.Text = GS.BoxDoorAlarmTMO.ToString();
            cbxAutoOpenSingleRe.IsChecked = GS.AutoOpenSingleRes;
            cbxRandomKeyPickup.IsChecked = GS.RandomKeyPickup;
            tbAutoLogoutTime.Text = GS.AutoLogoutTime.ToString();
            tbScreenOffTime.Text = GS.ScreenOffTime.ToString();
            cbxInvertMainDoor.IsChecked = GS.Maindoor_Invert;
            cbxInvertDoor1.IsChecked = GS.Door1_Invert;
            cbxInvertDoor2.IsChecked = GS.Door2_Invert;
            cbxInvertSabotage.IsChecked = GS.Sabotage_Invert;
            GS.KeyDescriptionTime = DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.KEY_DESCRIPTION_TIME, GS.KeyDescriptionTime);
            dataContext.OnKeyDescriptionTime = null;
            dataContext.KeyDescriptionTime = GS.KeyDescriptionTime.ToString();
            dataContext.OnKeyDescriptionTime = ShowSaveMenu;
        }

        private void SaveTimeConfig()
        {
            try
            {
                GARROLIA_Obj_Overview ObjOverBef = GS.GetTimingOverview();

                GS.OperLogoutTime = (GS.Relay_Open_Time = Convert.ToInt32(tbKeyopentime.Text)) + 1;
                GS.Max_Open_KeyCnt = Convert.ToInt32(tbMaxopenkeycnt.Text);
                GS.Max_Show_KeyCnt = Convert.ToInt32(tbMaxshowkeycnt.Text);
                GS.AutoOpenSingleRes = cbxAutoOpenSingleRe.IsChecked.Value;
                GS.RandomKeyPickup = cbxRandomKeyPickup.IsChecked.Value;
                GS.Door1_Max_time = Convert.ToInt32(tbMaxdoor1time.Text);
                GS.Door2_Max_time = Convert.ToInt32(tbMaxdoor2time.Text);
                GS.Maindoor_Alarm_TMO = Convert.ToInt32(tbDoor0alarmTMO.Text);
                GS.Door1_Alarm_TMO = Convert.ToInt32(tbDoor1alarmTMO.Text);
                GS.Door2_Alarm_TMO = Convert.ToInt32(tbDoor2alarmTMO.Text);
                GS.BoxDoorAlarmTMO = Convert.ToInt32(tbBoxDoorAlarmTMO.Text);
                GS.AutoLogoutTime = Convert.ToInt32(tbAutoLogoutTime.Text);
                GS.ScreenOffTime = Convert.ToInt32(tbScreenOffTime.Text);
                GS.Maindoor_Invert = cbxInvertMainDoor.IsChecked.Value;
                GS.Door1_Invert = cbxInvertDoor1.IsChecked.Value;
                GS.Door2_Invert = cbxInvertDoor2.IsChecked.Value;
                GS.Sabotage_Invert = cbxInvertSabotage.IsChecked.Value;
                GS.KeyDescriptionTime = Convert.ToInt32(dataContext.KeyDescriptionTime);

                GS.SaveTimeConfig(App.LoggedUser);
                DAL.SetPrgParamPROP3(PRG_PARAMS_Enum.KEY_DESCRIPTION_TIME, GS.KeyDescriptionTime);

                GARROLIA_Obj_Overview ObjOverAft = GS.GetTimingOverview();
                if (GS.AdminOperLog) { GARROLIA_AOL.Add(ObjOverBef, ObjOverAft, App.LoggedUser); }
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Hidden;
            pnlSave.Visibility = Visibility.Visible;
        }

        /// <summary>Asks a whole number for the text box, kept between Min and Max (Def when it is not a number).</summary>
        private void GetInt(TextBox tb, string Title, string MaxLen, int Min, int Max, int Def)
        {
            InputData InData = new InputData(Title, tb.Text, tb.Text, "1", MaxLen, InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, Min, Max, Def);
            if (val.ToString() != tb.Text)
            {
                tb.Text = val.ToString();
                ShowSaveMenu();
            }
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveTimeConfig();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            LoadTimeConfig();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        private void tbKeyopentime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbKeyopentime, App.GlbStr.Keyopentime, "2", 4, 60, 10); }
        private void tbMaxopenkeycnt_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbMaxopenkeycnt, App.GlbStr.Maxopenkeycnt, "2", 1, 10, 2); }
        private void tbMaxshowkeycnt_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbMaxshowkeycnt, App.GlbStr.Maxshowkeycnt, "3", 10, 400, 25); }
        private void tbMaxdoor1time_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbMaxdoor1time, App.GlbStr.Maxdoor1time, "5", 0, 40000, 200); }
        private void tbMaxdoor2time_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbMaxdoor2time, App.GlbStr.Maxdoor2time, "5", 0, 40000, 200); }
        private void tbDoor0alarmTMO_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbDoor0alarmTMO, App.GlbStr.Door0alarmTMO, "4", 0, 3600, 0); }
        private void tbDoor1alarmTMO_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbDoor1alarmTMO, App.GlbStr.Door1alarmTMO, "4", 0, 3600, 0); }
        private void tbDoor2alarmTMO_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbDoor2alarmTMO, App.GlbStr.Door2alarmTMO, "4", 0, 3600, 0); }
        private void tbBoxDoorAlarmTMO_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbBoxDoorAlarmTMO, App.GlbStr.BoxDoorAlarmTMO, "5", 0, 86400, 0); }
        private void tbAutoLogoutTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbAutoLogoutTime, App.GlbStr.AutoLogoutTime, "4", 0, 7200, 0); }
        private void tbScreenOffTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { GetInt(tbScreenOffTime, App.GlbStr.ScreenOffTime, "4", 0, 7200, 0); }

        private void tbKeyDescriptionTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(STRES.Get(Resid.KeyDescriptionTime, GS.AktLanguage), dataContext.KeyDescriptionTime, dataContext.KeyDescriptionTime, "1", "4", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            dataContext.KeyDescriptionTime = frmMain.GetIntFromString(InData.Value, 0, 3600, GS.KeyDescriptionTime).ToString();
        }
    }
}
