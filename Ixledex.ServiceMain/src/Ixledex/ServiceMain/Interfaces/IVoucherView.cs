using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Voucher grid screen.
    /// </summary>
    public interface IVoucherView : IView
    {
    }
}
