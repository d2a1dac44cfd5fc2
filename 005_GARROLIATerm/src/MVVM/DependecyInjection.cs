using GARROLIA_Term.Adapters;
using GARROLIA_Term.Interfaces;
using GARROLIA_Term.Services;
using GARROLIA_Term.View;
using GARROLIA_Term.ViewModels;
using GARROLIA_Term.ViewModels.Pages.Login;
using GARROLIA_Term.ViewModels.Pages.Menu.Setup.System;
using Ninject;

namespace GARROLIA_Term.DependecyInjection
{
    /// <summary>The terminal's container (a Ninject kernel); the last one made is the one ViewModelLocator asks.</summary>
    public class DIManager
    {
        public static DIManager Current { get; private set; }

        public IKernel Kernel { get; private set; }

        public DIManager()
        {
            Kernel = new StandardKernel();
            Current = this;
        }

        public T Get<T>()
        {
            return Kernel.Get<T>();
        }
    }

    /// <summary>Binds the interfaces of the terminal to their classes; services and adapters are single.</summary>
    public static class GARROLIA_TermDIBindings
    {
        public static void BindAllDepencies(DIManager manager)
        {
            IKernel k = manager.Kernel;
            k.Bind<IAppAdapter>().To<AppAdapter>().InSingletonScope();
            k.Bind<IFrmMainAdapter>().To<FrmMainAdapter>().InSingletonScope();
            k.Bind<IDALAdapter>().To<DALAdapter>().InSingletonScope();
            k.Bind<IGSAdapter>().To<GSAdapter>().InSingletonScope();
            k.Bind<IInputDataAdapter>().To<InputDataAdapter>().InSingletonScope();
            k.Bind<IGlobalSettingsAdapter>().To<GlobalSettingsAdapter>().InSingletonScope();
            k.Bind<IAutoMapperManager>().To<AutoMapperManager>().InSingletonScope();
            k.Bind<IViewManager>().To<ViewManager>().InSingletonScope();
            k.Bind<IAKCS_TermDomainService>().To<GARROLIA_TermDomainService>().InSingletonScope();
            k.Bind<IAKCS_TermModuleService>().To<GARROLIA_TermModuleService>().InSingletonScope();

            k.Bind<MainViewModel>().ToSelf().InSingletonScope();
            k.Bind<SelectKeyBoxViewModel>().ToSelf().InSingletonScope();
            k.Bind<TextInputDialogViewModel>().ToSelf();
            k.Bind<KeySelectDialogViewModel>().ToSelf();
            k.Bind<LoginViewModel>().ToSelf();
            k.Bind<DoubleAuthenticationViewModel>().ToSelf();
            k.Bind<LoginSetupViewModel>().ToSelf();
            k.Bind<TimingSetupViewModel>().ToSelf();
        }
    }
}
