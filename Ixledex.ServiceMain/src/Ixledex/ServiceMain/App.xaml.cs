/*
 * Builds the container and main window through the bootstrapper as soon as the application object
 * is constructed. On startup it then stores the dispatcher thread's synchronization context in a
 * static on NotifyPropertyChangedBase.
 */
namespace Ixledex.ServiceMain
{
    using System.Threading;
    using System.Windows;
    using System.Windows.Threading;
    using Ixledex.ServiceMain.Common.Common;
    using Ixledex.ServiceMain.Common.ViewModels;

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            this.InitializeComponent();
            new Bootstrapper().Run();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            NotifyPropertyChangedBase.GuiSyncContext = SynchronizationContext.Current;
        }
    }
}
