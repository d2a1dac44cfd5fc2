/*
 * Lets the double authentication page get the licence warning title text from the domain service;
 * an empty string means the licence is unlimited.
 */
using GARROLIA_Term.Common;
using GARROLIA_Term.Interfaces;

namespace GARROLIA_Term.ViewModels.Pages.Login
{
    public class DoubleAuthenticationViewModel: NotificationObject
    {
        private readonly IAKCS_TermDomainService domainService;

        public DoubleAuthenticationViewModel(IAKCS_TermDomainService domainService)
        {
            this.domainService = domainService;
        }

        public string GetLoginLicenseTittleTextCommand(string currentTittle)
        {
            return domainService.GetLoginLicenseTittleText(currentTittle);
        }
    }
}
