/*
 * The terminal's message box: a text (or a list of name/value pairs, or a table) with OK or Yes/No. Every
 * frmMain.GetConfirmation goes through it. An error or fatal message shows the red border (brdError), and with
 * playSound the error sound plays when it opens. With AutoCloseTMO > 0 it closes itself after that many seconds,
 * answering as OK / No would.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Threading;

namespace GARROLIA_Term
{
    public partial class frmDialogForm : Window
    {
        private readonly bool playSound;
        private MyDialogResult result = MyDialogResult.tCancel;
        private DispatcherTimer closeTimer;

        public frmDialogForm() : this(false)
        {
        }

        public frmDialogForm(bool playSound)
        {
            InitializeComponent();
            this.playSound = playSound;
            btnOk.Content = App.GlbStr.Ok;
            btnYes.Content = App.GlbStr.Yes;
            btnNo.Content = App.GlbStr.No;
        }

        public MyDialogResult GetConfirmation(string Message, DialogType DType, MessageType MType)
        {
            return GetConfirmation(Message, DType, MType, 0);
        }

        public MyDialogResult GetConfirmation(string Message, DialogType DType, MessageType MType, int AutoCloseTMO)
        {
            tbMessage.Text = Message;
            return Show(DType, MType, AutoCloseTMO);
        }

        public MyDialogResult GetConfirmation(DataTable MessageTable, DialogType DType, MessageType MType)
        {
            tbMessage.Visibility = Visibility.Collapsed;
            dgTable.ItemsSource = MessageTable == null ? null : MessageTable.DefaultView;
            dgTable.Visibility = Visibility.Visible;
            return Show(DType, MType, 0);
        }

        public MyDialogResult GetConfirmation(Dictionary<string, string> Dict, DialogType DType, MessageType MType)
        {
            return GetConfirmation("", Dict, DType, MType, 0);
        }

        public MyDialogResult GetConfirmation(string Header, Dictionary<string, string> Dict, DialogType DType, MessageType MType, int AutoCloseTMO)
        {
            if (!string.IsNullOrEmpty(Header))
            {
                tbHeader.Text = Header;
                tbHeader.Visibility = Visibility.Visible;
            }
            tbMessage.Visibility = Visibility.Collapsed;
            icDict.ItemsSource = Dict;
            icDict.Visibility = Visibility.Visible;
            return Show(DType, MType, AutoCloseTMO);
        }

        private MyDialogResult Show(DialogType DType, MessageType MType, int AutoCloseTMO)
        {
            bool yesNo = DType == DialogType.tYesNo;
            btnOk.Visibility = yesNo ? Visibility.Collapsed : Visibility.Visible;
            btnYes.Visibility = yesNo ? Visibility.Visible : Visibility.Collapsed;
            btnNo.Visibility = yesNo ? Visibility.Visible : Visibility.Collapsed;
            brdError.Visibility = (MType == MessageType.tError || MType == MessageType.tFatal) ? Visibility.Visible : Visibility.Collapsed;
            result = yesNo ? MyDialogResult.tNo : MyDialogResult.tOk;

            if (AutoCloseTMO > 0)
            {
                closeTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(AutoCloseTMO) };
                closeTimer.Tick += (s, e) => Close();
                closeTimer.Start();
            }
            if (playSound) frmMain.PlayEffect(SND_Effect_Name.Error);

            ShowDialog();
            return result;
        }

        private void Answer(MyDialogResult answer)
        {
            result = answer;
            frmMain.PlayEffect(SND_Effect_Name.Button);
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e) { Answer(MyDialogResult.tOk); }

        private void btnYes_Click(object sender, RoutedEventArgs e) { Answer(MyDialogResult.tYes); }

        private void btnNo_Click(object sender, RoutedEventArgs e) { Answer(MyDialogResult.tNo); }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (closeTimer != null) closeTimer.Stop();
        }
    }
}
