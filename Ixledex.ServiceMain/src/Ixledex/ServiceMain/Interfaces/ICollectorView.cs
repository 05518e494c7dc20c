using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Collector grid screen.
    /// </summary>
    public interface ICollectorView : IView
    {
    }
}
