using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Voucher editor.
    /// </summary>
    public interface IVoucherViewModel : IEntityViewModel<Entities.Voucher>,
                          IViewModel
    {
    }
}
