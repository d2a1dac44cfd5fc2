/*
 * Shows the system information held in a SysInfos object bound to grdMain, and refreshes it on a
 * countdown driven by frmMain's one-second event, which the page subscribes to on load and
 * unsubscribes from on unload. Each refresh is timed, and the time taken sets how many ticks pass
 * before the next one. Two panels share the page, and the button of the active panel is drawn
 * larger and bold.
 */
using EVLELOR;
using System;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term
{
    public partial class pageSystemInfo : Page
    {
        private readonly string LBR = Environment.NewLine;
        private enum PanelType
        {
            Group1,
            Group2
        }
        private PanelType ActPanel;

        private SysInfos Infos;
        private int m_RefreshCounter;
        /// <summary>
        /// Starting value only; the first timed refresh replaces it with 1, 2 or 5.
        /// </summary>
        private int m_RefreshCounterInit = 5; // 5 sec

        public pageSystemInfo()
        {
            InitializeComponent();

            Infos = new SysInfos();
            grdMain.DataContext = Infos;

            // ActPanel still holds its default Group1 here, so the Group1 button is marked.
            MarkAktPageButton();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // DisplayInfo runs before the counter is set, so the first countdown already uses the
            // interval derived from this refresh.
            DisplayInfo();
            frmMain._OnTimerOneSecEvent += new delTimer_Event(OnTimerOneSecEvent);
            m_RefreshCounter = m_RefreshCounterInit;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing with a new delegate instance works because delegates compare equal when
            // they have the same target and method.
            frmMain._OnTimerOneSecEvent -= new delTimer_Event(OnTimerOneSecEvent);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
        }

        /// <summary>
        /// The counter is reset from m_RefreshCounterInit before DisplayInfo can change that value,
        /// so a new interval takes effect only on the following cycle.
        /// </summary>
        private void OnTimerOneSecEvent()
        {
            m_RefreshCounter--;
            if (m_RefreshCounter <= 0)
            {
                m_RefreshCounter = m_RefreshCounterInit;
                DisplayInfo();
            }
        }

        protected void DisplayInfo()
        {
            var st = System.Diagnostics.Stopwatch.StartNew();
            st.Start();
            Infos.RefreshAll();
            st.Stop();
            CalcRefreshTime(st.ElapsedMilliseconds);
        }

        private void HideAllPanel()
        {
            pnlGroup1.Visibility = Visibility.Hidden;
            pnlGroup2.Visibility = Visibility.Hidden;
        }

        private void ShowPanel(PanelType PType)
        {
            HideAllPanel();

            switch (PType)
            {
                case PanelType.Group1: 
                    pnlGroup1.Visibility = Visibility.Visible; 
                    break;
                case PanelType.Group2: 
                    pnlGroup2.Visibility = Visibility.Visible; 
                    break;
            }

            ActPanel = PType;
            MarkAktPageButton();
        }

        private void Licence_Click(object sender, MouseButtonEventArgs e)
        {
            frmMain.GetConfirmation("Licence code:" + LBR + Infos.Licence_Code + LBR + LBR + "Language code:" + LBR + Infos.Lang_Code, DialogType.tOk, MessageType.tInfo);
        }

        private void btnGroup1_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Group1);
        }

        private void btnGroup2_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Group2);
        }

        /// <summary>
        /// Both buttons are reset to normal first, then the active one gets 4 more points of font
        /// size and bold weight.
        /// </summary>
        private void MarkAktPageButton()
        {
            btnGroup1.FontSize = App.GlbStr.MBTN_FS;
            btnGroup1.FontWeight = FontWeights.Normal;

            btnGroup2.FontSize = App.GlbStr.MBTN_FS;
            btnGroup2.FontWeight = FontWeights.Normal;

            switch (ActPanel)
            {
                case PanelType.Group1:
                    btnGroup1.FontSize = App.GlbStr.MBTN_FS + 4;
                    btnGroup1.FontWeight = FontWeights.Bold;
                    break;
                case PanelType.Group2:
                    btnGroup2.FontSize = App.GlbStr.MBTN_FS + 4;
                    btnGroup2.FontWeight = FontWeights.Bold;
                    break;
            }
        }
 
        /// <summary>
        /// The checks run in sequence and are not exclusive. For example, 300 ms gives 1 tick and
        /// 700 ms gives 2. At 1200 ms it is first set to 2 and then to 5, and both changes are
        /// logged. At exactly 500 ms none of the checks match, so the previous value stays.
        /// </summary>
        private void CalcRefreshTime(long RefreshElapsedTime)
        {
            if (RefreshElapsedTime < 500)
            {
                if (m_RefreshCounterInit != 1)
                {
                    m_RefreshCounterInit = 1; //1 sec
                    GalveLor.TraceLog.Log.Debug("SysInfos refresh time set to 1s.");
                }
            }
            if (RefreshElapsedTime > 500)
            {
                if (m_RefreshCounterInit != 2)
                {
                    m_RefreshCounterInit = 2; //2 sec
                    GalveLor.TraceLog.Log.Debug("SysInfos refresh time set to 2s.");
                }
            }
            if (RefreshElapsedTime > 1000)
            {
                if (m_RefreshCounterInit != 5)
                {
                    m_RefreshCounterInit = 5; //5 sec
                    GalveLor.TraceLog.Log.Debug("SysInfos refresh time set to 5s.");
                }
            }
        }
    }
}
