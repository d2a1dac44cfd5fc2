/*
 * Shows the terminal's current errors and warnings and refreshes them whenever frmMain raises its
 * device-status change event while the page is loaded. Each refresh clears HasNewError, then
 * rebuilds both lists from DAL into PropValue label/text pairs bound to their borders. Entries
 * whose VBA is 0 are labelled as cabinet-wide; all others are labelled by place, with GetKP_Str
 * formatting the VBA and CHN values. The Back button logs out.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EVLELOR;
using EVLELOR.DataContexts;

namespace GARROLIA_Term.Pages.Login
{
    public partial class pageErrorWarnStatistics : Page
    {
        public pageErrorWarnStatistics()
        {
            this.InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            frmMain.OnALLDEVSTAT_Changed += new delDB_EventHandler(this.OnErrorChange);
            // Called once directly so the lists show current data without waiting for the first
            // change event.
            this.OnErrorChange();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain.OnALLDEVSTAT_Changed -= new delDB_EventHandler(this.OnErrorChange);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            App.Logout();
        }

        private void ScrollViewer_PreviewMouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void OnErrorChange()
        {
            // Marks the errors as seen each time they are shown.
            frmMain.HasNewError = false;
            this.ShowErrors();
            this.ShowWarnings();
        }

        private void ShowErrors()
        {
            // A power failure alone is enough to show the error group, even with no listed errors.
            if (App.ErrorStat.HasErrors || App.ErrorStat.PowerFailure)
            {
                this.gbErrors.Visibility = Visibility.Visible;
                this.brdPowerFailure.Visibility = frmMain.BoolToVisibility(App.ErrorStat.PowerFailure);
                this.tbPowerFailure.Text = App.GlbStr.PowerFailure;
                List<P_TRM_GET_ERRORSResult> errorList = DAL.P_TRM_GET_ERRORS();
                List<PropValue> pvErrorList = new List<PropValue>();

                // The wrong-login and alcohol-sensor flags are added before the database rows, so
                // they appear first.
                if (frmMain.WrongLoginError)
                    pvErrorList.Add(new PropValue(App.GlbStr.Cabinet + ": ", App.GlbStr.TooManyWrngLogin));

                if (GS.Alc_Sensor_Enabled && frmMain.Alc_Sensor_Error)
                {
                    pvErrorList.Add(new PropValue(App.GlbStr.Cabinet + ": ", App.GlbStr.AlcSensError));
                }
                
                if (errorList.Count > 0)
                {
                    foreach (P_TRM_GET_ERRORSResult p_TRM_GET_ERRORSResult in errorList)
                    {
                        if (p_TRM_GET_ERRORSResult.VBA == 0)
                            pvErrorList.Add(new PropValue(App.GlbStr.Cabinet + ": ", p_TRM_GET_ERRORSResult.ERR_MSG));
                        else
                            pvErrorList.Add(new PropValue(App.GlbStr.Place + ": ", 
                                frmMain.GetKP_Str(p_TRM_GET_ERRORSResult.VBA, p_TRM_GET_ERRORSResult.CHN) + " - " + p_TRM_GET_ERRORSResult.ERR_MSG));
                    }
                }

                // With only a power failure, the group and its power-failure border are visible
                // but the empty list border is hidden.
                this.brdErrorsList.Visibility = frmMain.BoolToVisibility((pvErrorList.Count > 0));
                this.brdErrorsList.DataContext = (object)pvErrorList;
            }
            else
            {

                this.gbErrors.Visibility = Visibility.Collapsed;
            }
        }

        private void ShowWarnings()
        {
            if (App.ErrorStat.HasWarnings)
            {

                this.gbWarnings.Visibility = Visibility.Visible;
                // Warning rows use the same cabinet/place labelling as error rows.
                List<P_TRM_GET_WARNINGSResult> warningsList = DAL.P_TRM_GET_WARNINGS();
                List<PropValue> pvWarningsList = new List<PropValue>();
                if (warningsList.Count > 0)
                {
                    foreach (P_TRM_GET_WARNINGSResult p_TRM_GET_WARNINGSResult in warningsList)
                    {
                        if (p_TRM_GET_WARNINGSResult.VBA == 0)
                            pvWarningsList.Add(new PropValue(App.GlbStr.Cabinet + ": ", p_TRM_GET_WARNINGSResult.ERR_MSG));
                        else
                            pvWarningsList.Add(new PropValue(App.GlbStr.Place + ": ", 
                                frmMain.GetKP_Str(p_TRM_GET_WARNINGSResult.VBA, p_TRM_GET_WARNINGSResult.CHN) + " - " + p_TRM_GET_WARNINGSResult.ERR_MSG));
                    }
                }

                // When the warning flag is set but no rows are returned, the group shows without a
                // list.
                this.brdWarningsList.Visibility = frmMain.BoolToVisibility((pvWarningsList.Count > 0));
                this.brdWarningsList.DataContext = (object)pvWarningsList;
            }
            else
            {
                this.gbWarnings.Visibility = Visibility.Collapsed;
            }
        }
    }
}
