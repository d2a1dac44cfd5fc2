using GARROLIA_Term.DependecyInjection;
using GARROLIA_Term.ViewModels.Pages.Menu.Setup.System;

namespace GARROLIA_Term.Locators
{
    /// <summary>The view models of the system setup pages, from the container (new on each get), for their XAML's DataContext.</summary>
    public static class SetupViewModelLocator
    {
        public static LoginSetupViewModel GetLoginSetupViewModel
        {
            get { return DIManager.Current.Get<LoginSetupViewModel>(); }
        }

        public static TimingSetupViewModel GetTimingSetupViewModel
        {
            get { return DIManager.Current.Get<TimingSetupViewModel>(); }
        }
    }
}
