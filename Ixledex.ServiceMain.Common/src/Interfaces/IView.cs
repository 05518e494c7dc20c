/*
 * Contract for a view that holds its view model and can close, optionally within a Prism region.
 */
using Microsoft.Practices.Prism.Regions;

namespace Ixledex.ServiceMain.Common.Interfaces
{
    public interface IView
    {
        IViewModel ViewModel { get; }
        void SetViewModel(IViewModel viewModel);
        void Close(IRegion region = null);
    }
}
