using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Receipt footer screen: downloads the footer lines from the register and uploads them back.
    /// </summary>
    public interface ICashRegisterViewModel : IViewModel
    {
        IFooterTextViewModel FooterTextViewModel { get; }
    }
}
