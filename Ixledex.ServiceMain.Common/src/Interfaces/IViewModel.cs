/*
 * Contract for a view model that links back to its view, raises property change notices, builds
 * child views through a Prism region manager and takes part in closing.
 */
using System.ComponentModel;
using Microsoft.Practices.Prism.Regions;

namespace Ixledex.ServiceMain.Common.Interfaces
{
    public interface IViewModel : INotifyPropertyChanged
    {
        IView View { get; set; }
        void ClosedTm();
        bool AboutToCloseTm();
        void CreateChildViews(IRegionManager parentRegionManager);
        string DisplayText { get; }
        IRegionManager ParentRegionManager { get; }
    }
}
