/*
 * Contract for a loading window that shows messages, can be resized and positioned, hidden or
 * closed, and exposes its Dispatcher for thread-bound calls.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Ixledex.ServiceMain.Common.Interfaces
{
    public interface ILoadingScreen
    {
        event EventHandler Closed;
        event RoutedEventHandler Loaded;
        Dispatcher Dispatcher { get; }
        void HideLoadingScreen();
        void Close();
        void ShowMessage(string message, bool canShutDown);
        void Resize(double top, double left, double width, double height);
    }
}
