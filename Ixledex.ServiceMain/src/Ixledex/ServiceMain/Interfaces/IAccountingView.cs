using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Accounting screen: receipt and daily tax grids.
    /// </summary>
    public interface IAccountingView : IView
    {
    }
}
