/*
 * Shows resources of type 2 one pager page at a time, and lets the operator tick which ones have
 * PickupEmailAarm set. Page_Loaded configures the pager and binds KeyList, then LoadKeys stores
 * the page, size and filter in ShowParams and starts bwKeyTransfer. DoWork fetches a
 * GARROLIA_ResourceList off the UI thread, and RunWorkerCompleted copies its Resources into
 * KeyList and sets the pager total. Toggling a row marks it Changed and sets SettingsChanged, and
 * Save, called before each page change and by the save button, stores the changed resource objects
 * directly.
 */
using EVLELOR;
using GARROLIA_Term.MainWindow;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Key
{
    /// <summary>
    /// Interaction logic for pageSetKeyPickupAlarm.xaml
    /// </summary>
    public partial class pageSetKeyPickupAlarm : Page
    {
        /// <summary>
        /// Holds only the current page; RefreshList refills it in place, so the binding made in
        /// Page_Loaded keeps working.
        /// </summary>
        Common.AdvObservableCollection<GARROLIA_Resource> KeyList;
        /// <summary>
        /// Set by the worker thread and read in RunWorkerCompleted once DoWork has returned.
        /// </summary>
        GARROLIA_ResourceList TmpKeyList;

        BackgroundWorker bwKeyTransfer;

        /// <summary>
        /// Save skips all work unless a row was toggled after the latest fetch started.
        /// </summary>
        private bool SettingsChanged = false;

        #region Load function

        public pageSetKeyPickupAlarm()
        {
            InitializeComponent();

            InitKeyTransfer();

            KeyList = new Common.AdvObservableCollection<GARROLIA_Resource>();
        }

        EVLELOR.Common.GetListParams ShowParams = new EVLELOR.Common.GetListParams();

        private void InitKeyTransfer()
        {
            if (bwKeyTransfer != null) return;
            bwKeyTransfer = new BackgroundWorker();
            bwKeyTransfer.WorkerSupportsCancellation = true;
            bwKeyTransfer.DoWork += (a, b) =>
            {
                // Cleared when a fetch starts, so a new page begins with nothing pending.
                SettingsChanged = false;
                System.Threading.Thread.Sleep(10);
                // LoadKeys calls made while the worker is busy only raise NeedRefresh, so the loop
                // queries again with the latest parameters, and only the last result survives.
                while (ShowParams.NeedRefresh)
                {
                    ShowParams.NeedRefresh = false;
                    TmpKeyList = GARROLIA_Resource.GetList(SearchStr: ShowParams.SearchStr.Trim(), PageSize: ShowParams.RowCnt, PageIndex: ShowParams.PageIndex
                        , ResourceTypes: "2");
                }
            };
            bwKeyTransfer.RunWorkerCompleted += (a, b) =>
            {
                // If NeedRefresh was set after the loop exited, the worker restarts rather than
                // showing a page for outdated parameters.
                if (ShowParams.NeedRefresh)
                {
                    bwKeyTransfer.RunWorkerAsync();
                    return;
                }
                if (b.Error != null)
                {
                    brdKeyRefresh.Visibility = Visibility.Collapsed;
                    frmMain.GetConfirmation(b.Error.Message, DialogType.tOk, MessageType.tError);
                    return;
                }
                // The list object reports the total match count itself; when it is 0, the pager
                // total is reset and the Resources are still passed to RefreshList.
                if (TmpKeyList.TotalRowCnt > 0)
                {
                    pgrKeySelector.TotalRowCnt = TmpKeyList.TotalRowCnt;
                    foreach (GARROLIA_Resource o in TmpKeyList.Resources)
                    {
                        // Selected starts as the stored PickupEmailAarm value and is what Save
                        // writes back.
                        o.Selected = Convert.ToBoolean(o.PickupEmailAarm);
                    }
                }
                else
                {
                    pgrKeySelector.TotalRowCnt = 0;
                }
                KeyList.RefreshList(TmpKeyList.Resources);
                brdKeyRefresh.Visibility = Visibility.Collapsed;
            };
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            pgrKeySelector.RowCnt = GS.ResourceListCnt;
            pgrKeySelector.ActPage = 1;
            pgrKeySelector.OnPagerChanged += new Controls.Pager.OnPagerChangedHandler(pgrKeySelector_OnPagerChanged);

            pgrKeySelector.FilterAutoLogoutTime = GS.OperLogoutTime;

            lbKeySelector.DataContext = KeyList;

            LoadKeys();
        }


        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region Event

        /// <summary>
        /// Ticks on the page being left are saved before LoadKeys swaps in the new page.
        /// </summary>
        private void pgrKeySelector_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
        {
            Save();
            LoadKeys();
        }

        private void KeyChecked(object sender, RoutedEventArgs e)
        {
            SettingsChanged = true;

            // The checkbox's DataContext is the resource of its row; marking it Changed makes Save
            // include it.
            GARROLIA_Resource r = (GARROLIA_Resource)((CheckBox)sender).DataContext;
            r.Changed = true;
        }

        private void KeyCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            SettingsChanged = true;

            GARROLIA_Resource rt = (GARROLIA_Resource)((CheckBox)sender).DataContext;
            rt.Changed = true;
        }

        #endregion

        #region Methods

        private void LoadKeys()
        {
            try
            {
                brdKeyRefresh.Visibility = Visibility.Visible;
                ShowParams.RowCnt = pgrKeySelector.RowCnt;
                ShowParams.PageIndex = pgrKeySelector.ActPage;
                ShowParams.SearchStr = pgrKeySelector.Filter;

                ShowParams.NeedRefresh = true;
                // A running worker will notice NeedRefresh and fetch again, so it is not started a
                // second time.
                if (!bwKeyTransfer.IsBusy) bwKeyTransfer.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Saves the list objects themselves, with no reload, for every row flagged Changed, one
        /// Save call each, on the UI thread.
        /// </summary>
        private void Save()
        {
            if (!SettingsChanged) return;

            foreach (GARROLIA_Resource key in KeyList)
            {
                if (key.Changed)
                {
                    key.PickupEmailAarm = key.Selected;
                    key.Save(App.LoggedUser);
                }
            }
        }

        /// <summary>
        /// Touches only the resources of the current page in KeyList.
        /// </summary>
        private void SelectAll()
        {
            SettingsChanged = true;
            foreach (GARROLIA_Resource key in KeyList)
            {
                key.Selected = true;
                key.Changed = true;
            }
        }

        private void UnSelectAll()
        {
            SettingsChanged = true;
            foreach (GARROLIA_Resource key in KeyList)
            {
                key.Selected = false;
                key.Changed = true;
            }
        }


        #endregion

        #region Button Click

        private void btnKeySelectSave_Click(object sender, RoutedEventArgs e)
        {
            Save();
            frmMain.ChangeFrameSrc(GARROLIAFrame.KeyOptions);
        }

        /// <summary>
        /// Navigates away without Save, so unsaved ticks are lost.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.KeyOptions);
        }

        private void btnKeySelectAll_Click(object sender, RoutedEventArgs e)
        {
            SelectAll();
        }

        private void btnKeySelectNone_Click(object sender, RoutedEventArgs e)
        {
            UnSelectAll();
        }

        #endregion

    }
}
