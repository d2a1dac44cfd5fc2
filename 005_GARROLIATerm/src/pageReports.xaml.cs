/*
 * Shows three paged reports on one page, switching between a report-selection panel and a shared
 * report-view panel. A report button shows the view panel, picks the grid columns for that report
 * and loads one page of rows through GARROLIA_Report, using the pager's row count, page and
 * filter. The pager's changed event reloads whichever report is active, and the database event
 * from frmMain reloads only the owner-resource-state report while it is on screen. ShowReport must
 * run before a load, because it resets the pager values that the load reads.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using EVLELOR;
using System.Media;
using EVLELOR.DataContexts;
using System.Security.Principal;
using System.ServiceModel;

#endregion // Using Directives

namespace GARROLIA_Term
{
    public partial class pageReports : Page
    {
        #region Constrants + Enums + Delegates

        private const String ModuleName = "pageReports";

        private enum PanelType
        {
            ReportSelect = 1,
            ReportView = 2
        }

        private enum ReportType
        {
            OwnerResState = 1,
            OwnerKeyrights = 2,
            KeyrightsOwners = 3
        }

        /// <summary>
        /// Starts at ReportSelect, so a first request for the selection panel changes nothing.
        /// </summary>
        private PanelType ActPanel = PanelType.ReportSelect;
        /// <summary>
        /// Left uninitialized, this holds 0, which matches no member, so the first ShowReport
        /// always passes its inequality check and resets the pager.
        /// </summary>
        private ReportType ActReport;

        #endregion // Constrants + Enums + Delegates

        #region Constructors

        public pageReports( )
        {
            InitializeComponent( );
        }

        #endregion // Constructors

        #region Methods

        private void LoadState( )
        {
			try
			{
                // The last two arguments are passed through as given; the filter comes from the
                // pager.
                List<P_WEB_OWNER_RES_STATE_GETALLResult> lPOwnerList = GARROLIA_Report.GetKeyStateReport(pgrReport.RowCnt, pgrReport.ActPage, null, null, pgrReport.Filter,"2");
               

                if (lPOwnerList.Count > 0)
                {
                    // The total row count is read from the first row; if TOTALROWCNT is null,
                    // Value throws and the catch below shows the message.
                    pgrReport.TotalRowCnt = lPOwnerList[0].TOTALROWCNT.Value;
                }
                else
                {
                    pgrReport.TotalRowCnt = 0;
                }

                foreach (P_WEB_OWNER_RES_STATE_GETALLResult pRes in lPOwnerList)
                {
                    if (pRes.MOD_DATE != null)
                    {
                        // Converts each modification date for display; a DateTime of unspecified
                        // kind is treated as UTC by ToLocalTime.
                        pRes.MOD_DATE = pRes.MOD_DATE.Value.ToLocalTime();
                    }
                }

                // Assigned last, so on any exception above the panel keeps its previous list.
                pnlReportView.DataContext = lPOwnerList;
			}
			catch ( Exception Exc )
			{
                frmMain.GetConfirmation(Exc.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void LoadOwnerKeyrights()
        {
            try
            {
                List<P_WEB_OWNER_KEYRIGHTS_GETALLResult> lPOwnerList = GARROLIA_Report.GetOwnerKeyrightsReport(pgrReport.RowCnt, pgrReport.ActPage, null, null, pgrReport.Filter).ToList();

                if (lPOwnerList.Count > 0)
                {
                    pgrReport.TotalRowCnt = lPOwnerList[0].TOTALROWCNT.Value;
                }
                else
                {
                    pgrReport.TotalRowCnt = 0;
                }

                pnlReportView.DataContext = lPOwnerList;
            }
            catch (Exception Exc)
            {
                frmMain.GetConfirmation(Exc.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void LoadKeyrightsOwners()
        {
            try
            {
                List<P_WEB_KEYRIGHTS_OWNERS_GETALLResult> lPOwnerList = GARROLIA_Report.GetKeyRightsOwnersReport(pgrReport.RowCnt, pgrReport.ActPage, null, null, pgrReport.Filter, "2,3").ToList();

                if (lPOwnerList.Count > 0)
                {
                    pgrReport.TotalRowCnt = lPOwnerList[0].TOTALROWCNT.Value;
                }
                else
                {
                    pgrReport.TotalRowCnt = 0;
                }

                pnlReportView.DataContext = lPOwnerList;
            }
            catch (Exception Exc)
            {
                frmMain.GetConfirmation(Exc.Message, DialogType.tOk, MessageType.tError);
            }
        }

        #endregion // Methods

        #region Events handling

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is added on load and removed on unload; removing through a new delegate
            // works because delegates compare equal by target and method.
            frmMain.OnOWNER_RES_STATE_Changed += new delDB_EventHandler(OnDBEvent);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain.OnOWNER_RES_STATE_Changed -= new delDB_EventHandler(OnDBEvent);
        }

        public void OnDBEvent()
        {
            // Refreshes only when the view panel shows the owner-resource-state report; other
            // reports and the selection panel ignore the event.
            if (ActPanel == PanelType.ReportView && ActReport == ReportType.OwnerResState)
            {
                LoadState();
            }
        }

        private void btnBack_Click( object sender, RoutedEventArgs e )
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        private void btnOwnerResState_Click( object sender, RoutedEventArgs e )
        {
            // The order matters: ShowReport resets page, filter and row count before the load
            // reads them.
            ShowPanel( PanelType.ReportView );
            ShowReport( ReportType.OwnerResState );
            LoadState( );
        }

        private void btnOwnerKeyrights_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.ReportView);
            ShowReport(ReportType.OwnerKeyrights);
            LoadOwnerKeyrights();
        }

        private void btnKeyrightsOwners_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.ReportView);
            ShowReport(ReportType.KeyrightsOwners);
            LoadKeyrightsOwners();
        }

        private void btnReports_Click(object sender, RoutedEventArgs e)
        {
            // ActReport is kept, so reopening the same report skips the reset in ShowReport and
            // keeps its page and filter.
            ShowPanel(PanelType.ReportSelect);
        }

        #endregion // Events handling

        #region GUI updating

        private void HideAllPanel( )
        {
            pnlReportSelect.Visibility = Visibility.Hidden;
            pnlReportView.Visibility = Visibility.Hidden;
        }

        private void ShowPanel( PanelType PType )
        {
            // Requests for the panel already active are ignored.
            if ( ActPanel != PType )
            {
                HideAllPanel( );

                switch ( PType )
                {
                    case PanelType.ReportSelect:
                        pnlReportSelect.Visibility = Visibility.Visible;
                        break;
                    case PanelType.ReportView:
                        pnlReportView.Visibility = Visibility.Visible;
                        break;
                }

                ActPanel = PType;
            }
        }

        private void ShowReport( ReportType RType )
        {
            // Only a change of report resets the pager; for example, leaving report 2 on page 3
            // and opening report 3 sets page 1, an empty filter and GS.ResourceListCnt rows.
            if ( ActReport != RType )
            {
                pgrReport.ActPage = 1;
                pgrReport.Filter = "";
                pgrReport.RowCnt = GS.ResourceListCnt;
                // The view is cleared first, so a value matching no case leaves the list without a
                // view.
                slvReportView.View = null;

                switch (RType)
                {
                    case ReportType.OwnerResState:
                        slvReportView.View = gvOwner_Res_State;
                        break;
                    case ReportType.OwnerKeyrights:
                        slvReportView.View = gvOwnerKeyrights;
                        break;
                    case ReportType.KeyrightsOwners:
                        slvReportView.View = gvKeyrightsOwners;
                        break;
                }

                ActReport = RType;
            }
        }

        private void pgrReport_OnPagerChanged(Controls.Pager sender, Controls.PagerArgs args)
        {
            // Reloads the active report with the pager's new values; if no report was ever opened,
            // ActReport is 0 and nothing loads.
            switch (ActReport)
            {
                case ReportType.OwnerResState:
                    LoadState();
                    break;
                case ReportType.OwnerKeyrights:
                    LoadOwnerKeyrights();
                    break;
                case ReportType.KeyrightsOwners:
                    LoadKeyrightsOwners();
                    break;
            }
        }

        #endregion // GUI updating
    }
}
