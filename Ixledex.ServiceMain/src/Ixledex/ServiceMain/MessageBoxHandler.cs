/*
 * Static helpers around the WPF MessageBox. Offline errors are shown with the text the shared name
 * table holds for their type, and other errors as the caller's message followed by the exception's
 * message. Question returns true only when Yes is chosen.
 */
namespace Ixledex.ServiceMain
{
    using System;
    using System.Windows;
    using Ixledex.CashRegister.Offline;

    public class MessageBoxHandler
    {
        public static void ShowError(OfflineException e)
        {
            MessageBoxHandler.Show(OfflineExceptionTypeHelper.OfflineExceptionTypeNames[e.Type]);
        }

        public static void ShowError(Exception e, string message)
        {
            MessageBox.Show(string.Format("{0} \n Hiba oka: {1}", message, e.Message));
        }

        public static void Show(string message)
        {
            MessageBox.Show(message);
        }

        public static bool Question(string question)
        {
            return MessageBox.Show(question, "Kérdés", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }
    }
}
