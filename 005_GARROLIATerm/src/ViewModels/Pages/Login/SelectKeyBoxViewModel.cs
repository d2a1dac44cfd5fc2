/*
 * Tracks the logout countdown value and the key description state for the select key box page.
 * Picked-up resources are mapped to log descriptions, tagged KEYEVNT_0, and handed to the domain
 * service. The two timeout methods switch LogoutCnt between the key description time and the
 * logout time from settings. Deactivating also clears the domain service busy flag, which takes
 * effect after that flag's one second delay.
 */
using EVLELOR;
using EVLELOR.DTOs;
using GARROLIA_Term.Common;
using GARROLIA_Term.Interfaces;
using System.Collections.Generic;

namespace GARROLIA_Term.ViewModels.Pages.Login
{
    public class SelectKeyBoxViewModel : NotificationObject
    {
        private readonly IAKCS_TermDomainService domainService;
        private readonly IGSAdapter gsAdapter;
        private readonly IAutoMapperManager mapper;

        /// <summary>
        /// Set from settings here, and read as the timeout passed to the input data dialog.
        /// </summary>
        public int LogoutCnt { get; set; }

        public bool IsKeyDescriptionActive { get; set; } 

        public SelectKeyBoxViewModel(IAKCS_TermDomainService domainService, IGSAdapter gsAdapter, IAutoMapperManager mapper)
        {
            this.domainService = domainService;
            this.gsAdapter = gsAdapter;
            this.mapper = mapper;
        }

        public void KeyPickUp(List<GARROLIA_Resource> keyList)
        {
            List<LogDescriptionDTO> logList = new List<LogDescriptionDTO>();
            keyList.ForEach(res =>
            {
                logList.Add(mapper.Map<GARROLIA_Resource, LogDescriptionDTO>(res));
            });

            logList.ForEach(log => {
                log.LogType = GARROLIA_LOG_Type.KEYEVNT_0;
            });

            domainService.KeyPickUp(logList);
        }

        public void SetKeyDescriptionActive()
        {
            IsKeyDescriptionActive = true;
            SetTimeOutCounterToKeyDescriptionTime();
        }

        public void SetKeyDescriptionDeActive()
        {
            IsKeyDescriptionActive = false;
            SetTimeOutCounterToLogOutTime();
            domainService.IsKeyDescriptionActive = false;
        }

        public void SetTimeOutCounterToKeyDescriptionTime() {
            LogoutCnt = gsAdapter.KeyDescriptionTime;
        }

        public void SetTimeOutCounterToLogOutTime()
        {
            LogoutCnt = gsAdapter.LogOutTime;
        }
    }
}
