/*
 * Entry point: hooks the AppDomain handler, then constructs App, whose constructor runs the
 * bootstrapper and creates the main window. It shows that window and then starts the WPF loop with
 * app.Run, which also raises OnStartup. Both unhandled exception handlers only show the
 * exception's message in a box.
 */
namespace Ixledex.ServiceMain
{
    using System;
    using System.Windows;
    using System.Windows.Threading;

    public class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;

            var app = new App();

            Application.Current.MainWindow.Activate();
            Application.Current.MainWindow.Show();
            app.InitializeComponent();
            app.DispatcherUnhandledException += AppDispatcherUnhandledException;
            app.Run();
        }

        static void AppDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message);
        }

        private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show(((Exception)e.ExceptionObject).Message);
        }
    }
}
