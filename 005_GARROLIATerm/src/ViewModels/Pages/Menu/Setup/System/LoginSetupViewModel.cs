/*
 * Holds the key description enable setting for the login setup page. Every assignment, even of the
 * same value, raises a property change and then calls OnIsKeyDescriptionEnable if a callback is
 * set.
 */
using GARROLIA_Term.Common;
using GARROLIA_Term.Interfaces;
using System;

namespace GARROLIA_Term.ViewModels.Pages.Menu.Setup.System
{
    public class LoginSetupViewModel : NotificationObject
    {
        private bool isKeyDescriptionEnable;
        public Action OnIsKeyDescriptionEnable;
        public bool IsKeyDescriptionEnable
        {
            get { return isKeyDescriptionEnable; }
            set
            {
                isKeyDescriptionEnable = value;
                NotifyPropertyChanged(nameof(IsKeyDescriptionEnable));
                OnIsKeyDescriptionEnable?.Invoke();
            }
        }

        private readonly IAKCS_TermDomainService domainService;

        public LoginSetupViewModel(IAKCS_TermDomainService domainService)
        {
            this.domainService = domainService;
        }
    }
}
