/*
 * Shows a loading screen on its own STA thread with its own dispatcher, so the screen keeps
 * working while the calling thread is busy. The first SetLoadingScreen starts that thread and
 * blocks until the screen exists, and later calls reuse the same screen. Calls to the screen go
 * through its Dispatcher. Closing the screen stops the thread and clears the shared state, so the
 * next SetLoadingScreen builds a new one.
 */
using System;
using System.Threading;
using System.Windows;
using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Common.Common
{
    public static class MessageBoxHandler
    {
        private static ILoadingScreen loadingScreen;
        /// <summary>
        /// Set once the worker thread has assigned loadingScreen and reset when the screen closes.
        /// Callers wait on it before touching the screen.
        /// </summary>
        private static readonly ManualResetEvent loadingScreenInitialized;

        static MessageBoxHandler()
        {
            loadingScreenInitialized = new ManualResetEvent(false);
        }


        public static void SetLoadingScreen(string message = null, Window owner = null, bool canShutDown = false)
        {
            message = message ?? "Kérem várjon";
            InitLoadingScreen(owner);
            loadingScreen.Dispatcher.Invoke(() => loadingScreen.ShowMessage(message, canShutDown));
        }



        private static void InitLoadingScreen(Window owner)
        {
            if (owner == null)
            {
                owner = Application.Current.MainWindow;
            }
            // The bounds are read here, before any thread switch, because a WPF window may only be
            // accessed from its owning thread. The lambdas capture these copies for the resize
            // calls.
            var width = owner.Width;
            var height = owner.Height;
            var top = owner.Top;
            var left = owner.Left;
            if (loadingScreen == null)
            {
                var thread = new Thread(() =>
                {
                    // Resolved through DI, so an ILoadingScreen registration must exist before the
                    // first call.
                    loadingScreen = DI.GetInstance<ILoadingScreen>();

                    loadingScreen.Loaded += (sender, args) =>
                    {
                        loadingScreen.Resize(top, left, width, height);
                    };

                    loadingScreen.Closed += (sender, args) =>
                    {
                        loadingScreen.Dispatcher.InvokeShutdown();
                        loadingScreenInitialized.Reset();
                        loadingScreen = null;
                    };

                    loadingScreenInitialized.Set();
                    // Runs the message loop until the Closed handler shuts it down. IsBackground
                    // keeps this thread from holding the process open.
                    System.Windows.Threading.Dispatcher.Run();
                })
                {
                    IsBackground = true
                };
                // WPF windows need a single-threaded apartment.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
            else
            {
                loadingScreen.Dispatcher.Invoke(() => loadingScreen.Resize(top, left, width, height));
            }
            // Blocks until loadingScreen has been assigned, so the Dispatcher call in
            // SetLoadingScreen does not meet a null field.
            loadingScreenInitialized.WaitOne();
        }

        public static void HideLoadingScreen(Guid? blockId = null)
        {
            // A local copy, as the screen's Closed handler clears the field on its own thread.
            var screen = loadingScreen;
            if (screen == null)
            {
                return;
            }
            screen.Dispatcher.Invoke(() => screen.HideLoadingScreen());
        }

        public static void CloseLoadingScreen()
        {
            var screen = loadingScreen;
            if (screen == null)
            {
                return;
            }
            screen.Dispatcher.Invoke(() => screen.Close());
        }
    }
}
