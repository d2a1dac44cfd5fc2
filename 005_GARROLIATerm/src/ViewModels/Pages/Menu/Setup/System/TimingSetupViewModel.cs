/*
 * Exposes the key description time as a string for binding but stores it as an int. int.Parse
 * throws on non-numeric text and leaves the old value in place; a valid parse is followed by
 * change notification and then OnKeyDescriptionTime.
 */
using GARROLIA_Term.Common;
using GARROLIA_Term.Interfaces;
using System;

namespace GARROLIA_Term.ViewModels.Pages.Menu.Setup.System
{
    public class TimingSetupViewModel : NotificationObject
    {
        private int keyDescriptionTime;
        public Action OnKeyDescriptionTime;
        public string KeyDescriptionTime
        {
            get { return keyDescriptionTime.ToString(); }
            set
            {
                keyDescriptionTime = int.Parse(value);
                NotifyPropertyChanged(nameof(KeyDescriptionTime));
                OnKeyDescriptionTime?.Invoke();
            }
        }

        private readonly IAKCS_TermDomainService domainService;

        public TimingSetupViewModel(IAKCS_TermDomainService domainService)
        {
            this.domainService = domainService;
        }
    }
}
