/*
 * Shows the account's free value storage boxes as checkboxes and keeps at most one of them
 * selected. The enter button opens the value storage when at least one resource is selected and
 * logs out otherwise; cancel always logs out. A logout countdown starts at GS.OperLogoutTime,
 * restarts on any mouse press or move, and is decremented by the main window's one-second timer
 * while the page is loaded.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;

namespace GARROLIA_Term.Pages.Login
{
    /// <summary>
    /// Interaction logic for pageSelectValueStorageBox.xaml
    /// </summary>
    public partial class pageSelectValueStorageBox : Page
    {
        #region Variablen

        /// <summary>
        /// Set when the page object is constructed and afterwards only by mouse activity;
        /// Page_Loaded does not reset it.
        /// </summary>
        private int LogoutCnt = GS.OperLogoutTime;
        List<EVLELOR.GARROLIA_Resource>
            ValStorBoxes = new List<EVLELOR.GARROLIA_Resource>();

        #endregion

        public pageSelectValueStorageBox()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {            
            Load();
            
            frmMain._OnTimerOneSecEvent += new delTimer_Event(OnTimerOneSecEvent);
        }
        
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain._OnTimerOneSecEvent -= new delTimer_Event(OnTimerOneSecEvent);
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                // The sender's DataContext is cast directly, so a checkbox bound to anything other
                // than a GARROLIA_Resource throws InvalidCastException.
                GARROLIA_Resource r = (GARROLIA_Resource)((CheckBox)sender).DataContext;

                // The state the click just gave this box is read before UnSelectAllKeyBox runs and
                // written back afterwards, so this box keeps its new state; clicking a checked box
                // leaves no box selected.
                bool selected = r.Selected;

                App.LoggedUser.LoggedAC.UnSelectAllKeyBox();

                r.Selected = selected;
            }
        }
        
        private void ResetLogoutCounter(){LogoutCnt = GS.OperLogoutTime;}
        
        private void ScrollViewer_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e){}

        private void btnSelectAll_Click(object sender, RoutedEventArgs e){}

        private void btnUnSelectAll_Click(object sender, RoutedEventArgs e){}

        private void btnKeyCancel_Click(object sender, RoutedEventArgs e){App.Logout();}

        private void btnOptions_Click(object sender, RoutedEventArgs e){}

        private void btnKeyenter_Click(object sender, RoutedEventArgs e)
        {
            // The count comes from the account, so the boxes selected through the checkboxes above
            // decide between opening the storage and logging out.
            if (App.LoggedUser.LoggedAC.GetSelectedResourceCnt() > 0)
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.OpenValueStorage);
            }
            else
            {
                App.Logout();
            }
        }

        private void Load()
        {
            // The free boxes are loaded into the account before KeyBoxList is bound, so the list
            // box shows the freshly loaded set.
            App.LoggedUser.LoggedAC.LoadFreeValueStorageBoxes();
            lbKeySelector.DataContext = App.LoggedUser.LoggedAC.KeyBoxList;
        }

        private void OnTimerOneSecEvent()
        {
            // The count stops at zero, so Logout is called once per countdown.
            if (LogoutCnt > 0)
            {
                LogoutCnt--;
                if (LogoutCnt == 0) { App.Logout(); }
            }
        }

        /// <summary>
        /// Preview events tunnel down before child controls handle them, so presses on buttons and
        /// checkboxes also restart the countdown.
        /// </summary>
        private void Page_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            ResetLogoutCounter();
        }       

        private void Page_PreviewMouseMove(object sender, MouseEventArgs e){ResetLogoutCounter();}
    }
}
