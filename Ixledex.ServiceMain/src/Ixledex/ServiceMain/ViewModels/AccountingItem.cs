/*
 * An empty subclass of CashRegisterMessage that adds no members of its own.
 */
using Ixledex.CashRegister.Messages;

namespace Ixledex.ServiceMain.ViewModels
{
    public class AccountingItem : CashRegisterMessage
    {
    }    
}
