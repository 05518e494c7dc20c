using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Sales screen: the register's users and the printed grid.
    /// </summary>
    public interface ITradeViewModel : IViewModel
    {
    }
}
