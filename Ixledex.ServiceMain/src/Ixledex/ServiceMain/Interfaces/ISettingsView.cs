using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Register settings list.
    /// </summary>
    public interface ISettingsView : IView
    {
    }
}
