/*
 * Contract for a settings screen whose content is read and written as one XML string, with a
 * validity check.
 */
using System.ComponentModel;
using Ixledex.ServiceMain.Common.Interfaces;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Interfaces
{
    public interface ISettingsViewModel : IViewModel, INotifyPropertyChanged
    {
        bool IsValid();

        string Xml { get; set; }
    }
}
