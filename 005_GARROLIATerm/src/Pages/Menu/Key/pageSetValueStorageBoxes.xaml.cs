/*
 * Lists every scale box of types 2 and 3 owned by GS.SYSGID in a single page, and lets the
 * operator choose which are value storage. Load fetches the boxes, seeds Selected from
 * VALUE_STORAGE, computes SBodyHasRight for each box by querying its owners, and then binds the
 * list. A box with SBodyHasRight cannot be ticked. Any accepted toggle swaps the menu panel for
 * the save panel. Save writes VALUE_STORAGE for every box, and Cancel reloads everything from the
 * data source.
 */
using EVLELOR;
using EVLELOR.DataContexts;
using GARROLIA_Term.MainWindow;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Key
{
    /// <summary>
    /// Interaction logic for pageSetValueStorageBoxes.xaml
    /// </summary>
    public partial class pageSetValueStorageBoxes : Page
    {
        List<GARROLIA_Resource> ScaleBoxes;

        public pageSetValueStorageBoxes()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
        }

        private void Load()
        {
            // The boxes must be loaded first, because LoadUsedResources walks ScaleBoxes.
            LoadScaleBoxes();

            LoadUsedResources();
            lbKeySelector.DataContext = ScaleBoxes;

        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        #region Button Click

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.KeyOptions);
        }

        #endregion

        #region Download

        private void LoadUsedResources()
        {
            bool shbr = false;

            // The flag is reset for each box, so a value from an earlier Load never carries over.
            foreach (GARROLIA_Resource sb in ScaleBoxes)
            {
                sb.SBodyHasRight = false;
                shbr = false;

                // Boxes that are already value storage skip the owner query and end with
                // SBodyHasRight false.
                if (!sb.IsValueStorage)
                {

                    int gid = sb.GID;
                    int rid = sb.RID;
                    int? _OID = null;

                    foreach (P_TRM_OWNERS_GETALL_FOR_RESOURCESResult o in DAL.P_TRM_OWNERS_GETALL_FOR_RESOURCES(gid, rid, _OID, "A", null))
                    {
                        // _OID is reused here to hold the owner's GID_OID; it is passed to the
                        // query as null.
                        _OID = o.GID_OID;
                        if ((_OID != null) && (!(o.OID == null)))
                        {
                            // An owner in the system group with OID 1 is ignored. The first other
                            // owner with both ids present sets the flag and stops the scan. For
                            // example, owners (SYSGID,1) then (5,7) give true at the second row.
                            if ((_OID == GS.SYSGID) && (o.OID == 1))
                            {
                            }
                            else
                            {
                                shbr = true;
                                break;
                            }
                        }
                    }
                }
                sb.SBodyHasRight = shbr;
            }

        }

        private void LoadScaleBoxes()
        {
            // PageSize int.MaxValue with PageIndex 1 returns all matching boxes at once, so the
            // page's pager handler has nothing to do.
            ScaleBoxes = GARROLIA_Resource.GetList(ResourceTypes: "2,3", GIDOwner: GS.SYSGID, PageSize: int.MaxValue, PageIndex: 1, SBodyCnt: 0, IsScaleBox: 1).Resources;
            foreach (GARROLIA_Resource r in ScaleBoxes)
            {
                r.Selected = Convert.ToBoolean(r.VALUE_STORAGE);
            }
        }

        #endregion

        #region Event function

        private void pgrKeys_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
        {
        }

        private void KeyChecked(object sender, RoutedEventArgs e)
        {
            GARROLIA_Resource r = (GARROLIA_Resource)((CheckBox)sender).DataContext;

            // Boxes with such an owner are unticked again with a warning, and the save panel is
            // not shown for this attempt.
            if (r.SBodyHasRight)
            {
                frmMain.GetConfirmation(App.GlbStr.CantBeValueStora, DialogType.tOk, MessageType.tWarning);
                r.Selected = false;
                return;
            }
            ShowSaveMenu();
        }

        private void KeyUnChecked(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        #endregion
        

        #region Save

        /// <summary>
        /// Writes VALUE_STORAGE from Selected and calls Save for every box, changed or not, so N
        /// boxes give N Save calls.
        /// </summary>
        private void Save()
        {

            foreach (GARROLIA_Resource r in ScaleBoxes)
            {    r.VALUE_STORAGE = Convert.ToInt32(r.Selected);    
                 r.Save(App.LoggedUser);
            }
               
        }

        #endregion

        #region Actions

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            Save();
            HideSaveMenu();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Reloading from the data source discards the unsaved ticks and rebinds the list.
            Load();
            HideSaveMenu();
        }

        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSave.Visibility = Visibility.Visible;

        }

        private void HideSaveMenu()
        {
            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }
        #endregion
    }
}
