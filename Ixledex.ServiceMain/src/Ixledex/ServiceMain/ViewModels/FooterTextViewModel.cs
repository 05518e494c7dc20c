/*
 * A footer version of the four-row TextViewModel; its rows stay editable because only
 * HeaderSimpleText rows are locked.
 */
using Ixledex.ServiceMain.Interfaces;
using Ixledex.CashRegister.Messages;
using Ixledex.ServiceMain.ViewModels;

namespace Ixledex.ServiceMain.ViewModels
{
    public class FooterTextViewModel:TextViewModel<FooterSimpleText>,IFooterTextViewModel
    {
    }
}
