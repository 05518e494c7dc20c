using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Receipt footer screen.
    /// </summary>
    public interface ICashRegisterView : IView
    {
    }
}
