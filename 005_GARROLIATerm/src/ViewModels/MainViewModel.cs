/*
 * Forwards main window requests to the domain service. These are the licence title text and key
 * return events coming from the database.
 */
using EVLELOR;
using EVLELOR.DataContexts;
using EVLELOR.DTOs;
using GARROLIA_Term.Common;
using GARROLIA_Term.Interfaces;
using log4net.Core;

namespace GARROLIA_Term.ViewModels
{
    /// <summary>
    /// MVVM - Anpassungen
    /// 1, Das Viewmodell kommuniziert ueber Domain Service ;
    /// </summary>
    public class MainViewModel : NotificationObject
    {
        private readonly IAKCS_TermDomainService domainService;
        private readonly IAutoMapperManager mapper;

        public MainViewModel(IAKCS_TermDomainService domainService, IAutoMapperManager mapper)
        {
            this.domainService = domainService;
            this.mapper = mapper;
        }

        public string GetLoginLicenseTittleTextCommand(string currentTittle)
        {
            return domainService.GetLoginLicenseTittleText(currentTittle);
        }

        public void OnKeyReturnDbEventCommand(P_WEB_LOG_BIN_GETALLResult logBinResult)
        {
            // The database record is mapped to a log description and tagged KEYEVNT_1, so the
            // entries written for the keys selected in the dialog carry that log type.
            var logDto = mapper.Map<P_WEB_LOG_BIN_GETALLResult, LogDescriptionDTO>(logBinResult);
            logDto.LogType = GARROLIA_LOG_Type.KEYEVNT_1;
            domainService.KeyReturn(logDto);
        }
    }
}
