/*
 * Exposes an accounting screen's log text and busy state with change notification, so a bound view
 * can update its busy indicator and message.
 */
using System.ComponentModel;
using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    public interface IAccountingViewModel : IViewModel, INotifyPropertyChanged
    {
        string Log { get; }

        bool IsBusy { get; }

        string BusyIndicatorContent { get; }
    }
}
