/*
 * The time restrictions (GARROLIA_TimeRestriction), reached from the main menu's time restriction button (right
 * R_TRest_VIEW, setting GS.TRest_Enabled): lists them; with the right R_TRest_EDIT a new or the selected one is
 * edited (its name, and per weekday the half hours it forbids, with a DailyTime each) and saved as weekly time
 * structures, or the selected one is deleted.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;

namespace GARROLIA_Term.Pages.Menu.TimeRest
{
    public partial class pageTimeRestrictions
    {
        // Monday .. Sunday: TIME_STRUCT.DAY 1 .. 7
        private readonly DailyTime[] Days = new DailyTime[7];
        private GARROLIA_TimeRestriction EditTR;

        public pageTimeRestrictions()
        {
            this.InitializeComponent();
            string[] DayNames = { App.GlbStr.Monday, App.GlbStr.Tuesday, App.GlbStr.Wednesday, App.GlbStr.Thursday, App.GlbStr.Friday, App.GlbStr.Saturday, App.GlbStr.Sunday };
            for (int d = 0; d < Days.Length; d++)
            {
                Days[d] = new DailyTime() { StructType = GARROLIA_TimeRestriction.WeeklyType };
                pnlDays.Children.Add(new TextBlock() { Text = DayNames[d] });
                pnlDays.Children.Add(Days[d]);
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            btnNew.IsEnabled = btnEdit.IsEnabled = btnDelete.IsEnabled = App.LoggedUser.LoggedAC.UserRights.R_TRest_EDIT;
            LoadList();
        }

        private void LoadList()
        {
            // GARROLIA_TimeRestriction holds fields, which WPF does not bind: each item shows the name and keeps the restriction.
            lbTRest.Items.Clear();
            foreach (GARROLIA_TimeRestriction tr in GARROLIA_TimeRestriction.GetList(null, "", "A"))
                lbTRest.Items.Add(new ListBoxItem() { Content = tr.Name, Tag = tr });
        }

        private void ShowEdit(GARROLIA_TimeRestriction tr)
        {
            EditTR = tr;
            pnlEdit.Visibility = btnSave.Visibility = frmMain.BoolToVisibility(tr != null);
            if (tr == null) return;
            if (tr.TID > 0) tr.LoadTStructList();
            tbName.Text = tr.Name;
            for (int d = 0; d < Days.Length; d++)
                Days[d].SetPeriods(tr.TStructList.Where(ts => ts.Day == d + 1)
                    .Select(ts => new Period(ts.StartTime, ts.EndTime, ts.Action == GARROLIA_TStruct_Action.BEGEND_WEEKLY ? 1 : 0)).ToList());
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            ShowEdit(new GARROLIA_TimeRestriction());
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            ShowEdit((lbTRest.SelectedItem as ListBoxItem)?.Tag as GARROLIA_TimeRestriction);
        }

        private void tbName_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var InData = new InputData(App.GlbStr.Name, tbName.Text, tbName.Text, "1", "", InputDataType.tString, "", true);
            frmMain.GetData(ref InData);
            tbName.Text = InData.Value;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (tbName.Text.Trim() == "") return;
            EditTR.Name = tbName.Text;
            EditTR.Save(App.LoggedUser);
            EditTR.DeleteTStructList(App.LoggedUser);
            for (int d = 0; d < Days.Length; d++)
                foreach (Period p in Days[d].GetPeriods())
                    EditTR.AddWeeklyPeriod(d + 1, p.Start, p.End, p.Action == 1);
            EditTR.SaveTStructList(App.LoggedUser);
            ShowEdit(null);
            LoadList();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            GARROLIA_TimeRestriction tr = (lbTRest.SelectedItem as ListBoxItem)?.Tag as GARROLIA_TimeRestriction;
            if (tr == null)
            {
                frmMain.GetConfirmation(App.GlbStr.ChooseTRestToDel, DialogType.tOk, MessageType.tWarning);
                return;
            }
            if (frmMain.GetConfirmation(tr.Name + " " + App.GlbStr.TRestwilldeleted, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes)
            {
                tr.Delete(App.LoggedUser);
                LoadList();
            }
        }
    }
}
