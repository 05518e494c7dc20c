/*
 * A header version of TextViewModel; since T is HeaderSimpleText, every row it creates or receives
 * is marked read-only.
 */
using Ixledex.ServiceMain.Interfaces;
using Ixledex.CashRegister.Messages;
using Ixledex.ServiceMain.ViewModels;

namespace Ixledex.ServiceMain.ViewModels
{
    public class HeaderTextViewModel:TextViewModel<HeaderSimpleText>,IHeaderTextViewModel
    {
    }
}
