/*
 * Configures Prism with Unity for the service application. Run, called from the App constructor,
 * invokes these overrides to load the module list from the application configuration file,
 * register the views and view models in the container, and create the main window. The container
 * is also handed to the static DI helper, which is how CommunicationHelper resolves the main view
 * model outside Prism.
 */
namespace Ixledex.ServiceMain
{
    using global::ServiceMain.Views;
    using Microsoft.Practices.Prism.Modularity;
    using Microsoft.Practices.Prism.UnityExtensions;
    using Unity;
    using Unity.Lifetime;
    using System.Windows;
    using Ixledex.ServiceMain.Common.Interfaces;
    using Ixledex.ServiceMain.Common.Views;
    using Ixledex.ServiceMain.Interfaces;
    using Ixledex.ServiceMain.ViewModels;
    using Ixledex.ServiceMain.Views;

    public class Bootstrapper : UnityBootstrapper
    {
        // Override CreateShell to specify the WPF shell for this application
        protected override DependencyObject CreateShell()
        {
            // The shell is assigned to MainWindow explicitly and shutdown is tied to it, so
            // Program can activate and show this window and closing it ends the process.
            Application.Current.MainWindow = null;
            Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;

            var shell = new MainWindow();
            Application.Current.MainWindow = shell;

            return shell;
        }

        protected override IModuleCatalog CreateModuleCatalog()
        {
            return new ConfigurationModuleCatalog();
        }

        protected override void ConfigureContainer()
        {
            base.ConfigureContainer();
            
            // Exposes the same container through the static DI class, so the registrations made
            // below can be resolved from code that Unity does not build.
            Common.Common.DI.AttachContainer(this.Container);

            // View models use ContainerControlledLifetimeManager, so each resolve returns one
            // shared instance per container; views have no lifetime manager, so Unity builds a new
            // one on each resolve.
            Container.RegisterType<IMainViewModel, MainViewModel>(new ContainerControlledLifetimeManager());
            
            Container.RegisterType<IPluView, PluView>();
            Container.RegisterType<IPluViewModel, PluViewModel>(new ContainerControlledLifetimeManager());

            Container.RegisterType<ICollectorView, CollectorView>();
            Container.RegisterType<ICollectorViewModel, CollectorViewModel>(new ContainerControlledLifetimeManager());

            Container.RegisterType<IUserView, UserView>();
            Container.RegisterType<IUserViewModel, UserViewModel>(new ContainerControlledLifetimeManager());

            Container.RegisterType<IAccountingView, AccountingView>();
            Container.RegisterType<IAccountingViewModel, AccountingViewModel>(new ContainerControlledLifetimeManager());

            Container.RegisterType<IReportView, ReportView>();
            Container.RegisterType<IReportViewModel, ReportViewModel>(new ContainerControlledLifetimeManager());

            Container.RegisterType<ICashRegisterView, CashRegisterView>();
            Container.RegisterType<ICashRegisterViewModel, CashRegisterViewModel>(new ContainerControlledLifetimeManager());

            Container.RegisterType<IHeaderTextViewModel, HeaderTextViewModel>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IFooterTextViewModel, FooterTextViewModel>(new ContainerControlledLifetimeManager());

            // Two separate ISettingsView/ISettingsViewModel pairs exist in different namespaces:
            // the Interfaces pair maps to Views.SettingsView and SettingsViewModel, and the
            // Common.Interfaces pair maps to Common.Views.SettingsView and
            // CashRegisterSettingsViewModel.
            Container.RegisterType<Interfaces.ISettingsView, Views.SettingsView>();
            Container.RegisterType<Interfaces.ISettingsViewModel, SettingsViewModel>(new ContainerControlledLifetimeManager());

            Container.RegisterType<Common.Interfaces.ISettingsView, Common.Views.SettingsView>();
            Container.RegisterType<Common.Interfaces.ISettingsViewModel, CashRegisterSettingsViewModel>(new ContainerControlledLifetimeManager());

            Container.RegisterType<IVoucherView, VoucherView>();
            Container.RegisterType<IVoucherViewModel, VoucherViewModel>(new ContainerControlledLifetimeManager());

            Container.RegisterType<ITradeView, TradeView>();
            Container.RegisterType<ITradeViewModel, TradeViewModel>(new ContainerControlledLifetimeManager());

            Container.RegisterType<ILoadingScreen, LoadingScreen>();
        }
    }
}
