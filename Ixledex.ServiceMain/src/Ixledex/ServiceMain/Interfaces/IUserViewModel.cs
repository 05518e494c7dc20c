using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Cashier editor.
    /// </summary>
    public interface IUserViewModel : IEntityViewModel<Entities.User>,
                          IViewModel
    {
    }
}
