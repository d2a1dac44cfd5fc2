/*
 * Edits the SMTP mail settings held in the static GS object and can send a test message with them.
 * Page_Loaded and Cancel copy GS into the text boxes through LoadSMTPConfig. Each field's
 * mouse-down handler asks for a new value through frmMain.GetData, writes it back and calls
 * ShowSaveMenu, which swaps the menu panel for the save panel. The two passwords are kept in
 * private fields while their boxes show only asterisks, so saving and the test mail read those
 * fields rather than the box text. Save copies every field into GS, persists it and, when
 * GS.AdminOperLog is set, logs the overviews from before and after the save.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;

namespace GARROLIA_Term
{
    public partial class pageSMTPSetup : System.Windows.Controls.Page
    {

        /// <summary>
        /// The SMTP login password waiting to be saved; tbSMTP_Password shows only one asterisk per
        /// character. LoadSMTPConfig fills it and the password prompt replaces it.
        /// </summary>
        private string SMTP_Password = "";
        /// <summary>
        /// The sender account password waiting to be saved, masked in tbSMTP_Sender_Psw in the same
        /// way as SMTP_Password.
        /// </summary>
        private string SMTP_Sender_Psw = "";


        public pageSMTPSetup()
        {
            InitializeComponent();

            // The alerts button is visible only when the license flag btEmailAlert is set.
            btnAlerts.Visibility = frmMain.BoolToVisibility(frmMain.License.btEmailAlert);
        }


        private void LoadSMTPConfig()
        {

            // Re-reads the stored settings into GS first, so Cancel discards both the edits in the
            // boxes and any values a failed save left in GS.
            GS.LoadSMTPConfig();

            tbSMTP_Server.Text = GS.SMTP_Server;
            tbSMTP_Port.Text = GS.SMTP_Port.ToString();
            cbxSMTP_UseSSL.IsChecked = GS.SMTP_UseSSL;
            tbSMTP_Timeout.Text = GS.SMTP_Timeout.ToString();

            tbSMTP_Sender_Account.Text = GS.SMTP_Sender_Account;
            SMTP_Sender_Psw = GS.SMTP_Sender_Psw;
            // Masking: a 6-character password shows as six asterisks, and the box never holds the
            // password itself.
            tbSMTP_Sender_Psw.Text = string.Empty.PadLeft(GS.SMTP_Sender_Psw.Length, '*');

            tbSMTP_Username.Text = GS.SMTP_Username;
            SMTP_Password = GS.SMTP_Password;
            tbSMTP_Password.Text = string.Empty.PadLeft(GS.SMTP_Password.Length, '*');
            tbMailingAddress.Text = GS.Mail_Alarm_Email_Address;
            tbEmailAlarmDelay.Text = GS.Mail_Alarm_Gen_Offset.ToString();
        }

        private void SaveSMTPConfig()
        {
            try
            {
                // Snapshot taken before any change, compared with AF after the save for the admin
                // operation log.
                GARROLIA_Obj_Overview BF = GS.GetSMTPOverview();

                GS.SMTP_Server = tbSMTP_Server.Text;
                // Convert.ToInt32 throws on text that is not a whole number, and the catch below
                // reports it. GS fields assigned before that point keep their new values until the
                // reload in the catch.
                GS.SMTP_Port = Convert.ToInt32(tbSMTP_Port.Text);
                GS.SMTP_UseSSL = cbxSMTP_UseSSL.IsChecked.Value;
                GS.SMTP_Timeout = Convert.ToInt32(tbSMTP_Timeout.Text);

                GS.SMTP_Sender_Account = tbSMTP_Sender_Account.Text;
                // Takes the pending field, not the masked box, so the asterisks are never stored
                // as the password.
                GS.SMTP_Sender_Psw = SMTP_Sender_Psw;


                GS.SMTP_Username = tbSMTP_Username.Text;
                GS.SMTP_Password = SMTP_Password;
                GS.Mail_Alarm_Email_Address = tbMailingAddress.Text;
                GS.Mail_Alarm_Gen_Offset = Convert.ToInt32(tbEmailAlarmDelay.Text);

                GS.SaveSMTPConfig(App.LoggedUser);

                GARROLIA_Obj_Overview AF = GS.GetSMTPOverview();

                if (GS.AdminOperLog)
                { GARROLIA_AOL.Add(BF, AF, App.LoggedUser); }
            }

            catch (Exception ex)
            {
                // On any failure the message is shown and the save panel comes back so the user
                // can correct the entry and retry. GS is then reloaded from storage to drop the
                // partly applied values, while the boxes keep the user's edits. A failure of that
                // reload is ignored.
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
                ShowSaveMenu();
                try { GS.LoadSMTPConfig(); }
                catch (Exception) { }
            }
        }


        private void ShowSaveMenu()
        {
            // Called by every edit handler, so any change hides the navigation menu until the user
            // saves or cancels.
            pnlMenu.Visibility = Visibility.Hidden;
            pnlSave.Visibility = Visibility.Visible;
        }


        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Discards all pending edits, including new passwords, by reloading from storage
            // before the menu returns.
            LoadSMTPConfig();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }

        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The panels are switched before saving so that a failing save can show the save panel
            // again through ShowSaveMenu without it being hidden afterwards.
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
            SaveSMTPConfig();
        }


        private void tbSMTP_Server_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The prompt starts from the current text. Whatever GetData leaves in ipdt.Value
            // replaces the box, and the save panel appears either way.
            InputData ipdt = new InputData(App.GlbStr.SMTP_Server, tbSMTP_Server.Text, tbSMTP_Server.Text, "",
                "", InputDataType.tString, "", true);

            frmMain.GetData(ref ipdt);
            tbSMTP_Server.Text = ipdt.Value;

            ShowSaveMenu();
        }

        private void tbSMTP_Port_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            InputData ipdt = new InputData(App.GlbStr.Port, tbSMTP_Port.Text, tbSMTP_Port.Text, "1",
                "", InputDataType.tInteger, "", true);

            frmMain.GetData(ref ipdt);
            // The starting 25 is always overwritten. A value that Convert.ToInt32 cannot read,
            // such as "abc", becomes 0 and is shown as "0".
            int num = 25;
            try { num = Convert.ToInt32(ipdt.Value); }
            catch (Exception) { num = 0; }
            tbSMTP_Port.Text = num.ToString();

            ShowSaveMenu();
        }

        private void tbSMTP_Timeout_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            InputData ipdt = new InputData(App.GlbStr.Timeout, tbSMTP_Timeout.Text, tbSMTP_Timeout.Text, "1",
                "", InputDataType.tInteger, "", true);

            frmMain.GetData(ref ipdt);
            // The same rule applies as for the port: unreadable input becomes 0, never the
            // starting 100.
            int num = 100;
            try { num = Convert.ToInt32(ipdt.Value); }
            catch (Exception) { num = 0; }
            tbSMTP_Timeout.Text = num.ToString();

            ShowSaveMenu();
        }

        private void tbSMTP_Username_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            InputData ipdt = new InputData(App.GlbStr.Username, tbSMTP_Username.Text, tbSMTP_Username.Text, "",
                "", InputDataType.tString, "", true);

            frmMain.GetData(ref ipdt);
            tbSMTP_Username.Text = ipdt.Value;

            ShowSaveMenu();
        }

        private void tbSMTP_Password_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The prompt opens empty rather than with the current password, so a new password must
            // be typed in full.
            InputData ipdt = new InputData(App.GlbStr.Password, "", "", "",
                "", InputDataType.tString, "", true);
            frmMain.GetData(ref ipdt);
            SMTP_Password = ipdt.Value;

            tbSMTP_Password.Text = string.Empty.PadLeft(SMTP_Password.Length, '*');

            ShowSaveMenu();
        }


        private void tbSMTP_Sender_Account_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            InputData ipdt = new InputData(App.GlbStr.Sender_Account, tbSMTP_Sender_Account.Text, tbSMTP_Sender_Account.Text, "",
                "", InputDataType.tString, "", true);

            frmMain.GetData(ref ipdt);
            tbSMTP_Sender_Account.Text = ipdt.Value;

            ShowSaveMenu();
        }

        private void tbSMTP_Sender_Psw_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            InputData ipdt = new InputData(App.GlbStr.Password, "", "", "",
                "", InputDataType.tString, "", true);
            frmMain.GetData(ref ipdt);
            SMTP_Sender_Psw = ipdt.Value;

            tbSMTP_Sender_Psw.Text = string.Empty.PadLeft(SMTP_Sender_Psw.Length, '*');

            ShowSaveMenu();
        }

        private void tbMailingAddress_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            InputData ipdt = new InputData(App.GlbStr.MailingAddress, tbMailingAddress.Text, tbMailingAddress.Text, "",
                "", InputDataType.tString, "", true);

            frmMain.GetData(ref ipdt);
            tbMailingAddress.Text = ipdt.Value;

            ShowSaveMenu();
        }

        private void tbEmailAlarmDelay_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            InputData ipdt = new InputData(App.GlbStr.EmailAlarmDelay, tbEmailAlarmDelay.Text, tbEmailAlarmDelay.Text, "",
                "", InputDataType.tInteger, "", true);

            frmMain.GetData(ref ipdt);
            // Unlike port and timeout, the delay goes through CU.GetCheckIntFromStr with 5, 2 and
            // 180 instead of Convert.ToInt32.
            int num = CU.GetCheckIntFromStr(ipdt.Value, 5, 2, 180);
            tbEmailAlarmDelay.Text = num.ToString();

            ShowSaveMenu();
        }

        private void btnSendTestMail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the values now on screen and the pending passwords, so the settings can be
                // tried before they are saved.
                string ToAddress = tbMailingAddress.Text;

                // An invalid address shows an error and returns before any sender is built.
                if (!EMailSender.IsValidEMailAddress(ToAddress))
                {
                    frmMain.GetConfirmation(App.GlbStr.InvalidMailAddr, DialogType.tOk, MessageType.tError);
                    return;
                }
                // Skipping certificate errors has no control on this page, so it comes from the
                // saved GS.SMTP_SkipCertError. A non-numeric port throws here and is reported by
                // the catch.
                EMailSender Sender = new EMailSender(tbSMTP_Server.Text, Convert.ToInt32(tbSMTP_Port.Text), cbxSMTP_UseSSL.IsChecked.Value,
                    tbSMTP_Username.Text, SMTP_Password, tbSMTP_Sender_Account.Text, SMTP_Sender_Psw, GS.SMTP_SkipCertError);

                Sender.AddToAddress(ToAddress, "");
                string Subject = "GARROLIA Test Message";
                string Body = "This mail generated by " + System.Environment.MachineName + " on " + CU.GetShortDateTimeStr(DateTime.Now);


                // SendMails returns false on failure and leaves the reason in LastError, which is
                // shown unchanged.
                if (!Sender.SendMails(Subject, Body, false))
                {
                    frmMain.GetConfirmation(Sender.LastError, DialogType.tOk, MessageType.tError);
                } else { 
                  frmMain.GetConfirmation(App.GlbStr.TestMailSentSucc, DialogType.tOk, MessageType.tInfo);
                
                }
            }
            catch (Exception ex)
            {

                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }

        }



        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Toggling SSL counts as an edit, like the text fields.
            ShowSaveMenu();
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.SMTPSetup);

            // Runs on every load, so the page always opens with the stored settings.
            LoadSMTPConfig();
        }

        private void Page_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void btnBack_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Leaving the page does not save. Unsaved edits stay only in the boxes and are
            // replaced on the next load.
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
        }
        private void btnAlerts_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.EmailAlarmSetup);
        }

    }
}
