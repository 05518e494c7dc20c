using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// The shell window.
    /// </summary>
    public interface IMainView : IView
    {
    }
}
