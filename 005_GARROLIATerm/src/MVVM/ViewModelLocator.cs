using GARROLIA_Term.DependecyInjection;
using GARROLIA_Term.ViewModels;
using GARROLIA_Term.ViewModels.Pages.Login;

namespace GARROLIA_Term.Locators
{
    /// <summary>
    /// The view models from the container (GARROLIA_TermDIBindings). MainViewModel and SelectKeyBoxViewModel are
    /// single; the dialogs' view models are new on each get.
    /// </summary>
    public static class ViewModelLocator
    {
        public static MainViewModel GetMainViewModel
        {
            get { return DIManager.Current.Get<MainViewModel>(); }
        }

        public static LoginViewModel GetLoginViewModel
        {
            get { return DIManager.Current.Get<LoginViewModel>(); }
        }

        public static TextInputDialogViewModel GetTextInputDialogViewModel
        {
            get { return DIManager.Current.Get<TextInputDialogViewModel>(); }
        }

        public static KeySelectDialogViewModel GetKeySelectDialogViewModel
        {
            get { return DIManager.Current.Get<KeySelectDialogViewModel>(); }
        }

        /// <summary>The view model of the key-box page the user is on.</summary>
        public static SelectKeyBoxViewModel CurrentSelectKeyBoxViewModel
        {
            get { return DIManager.Current.Get<SelectKeyBoxViewModel>(); }
        }
    }
}
