using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// PLU grid screen.
    /// </summary>
    public interface IPluView : IView
    {
    }
}
