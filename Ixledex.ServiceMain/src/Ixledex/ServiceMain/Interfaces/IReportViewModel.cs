/*
 * Exposes a report screen's log text and busy state with change notification, so a bound view can
 * update its busy indicator.
 */
using System.ComponentModel;
using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    public interface IReportViewModel : IViewModel, INotifyPropertyChanged
    {
        string Log { get; }

        bool IsBusy { get; }

        string BusyIndicatorContent { get; }
    }
}
