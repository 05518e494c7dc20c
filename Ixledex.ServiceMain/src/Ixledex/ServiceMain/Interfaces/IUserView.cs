using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Cashier grid screen.
    /// </summary>
    public interface IUserView : IView
    {
    }
}
