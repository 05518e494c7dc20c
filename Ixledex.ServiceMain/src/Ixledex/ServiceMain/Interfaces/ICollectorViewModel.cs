/*
 * A grid view model over Entities.Collector items that can also return a list of CashRegister Vat
 * messages.
 */
using System.Collections.Generic;
using Ixledex.CashRegister.Messages;
using Ixledex.ServiceMain.Common.Interfaces;
using Ixledex.ServiceMain.Entities;

namespace Ixledex.ServiceMain.Interfaces
{
    public interface ICollectorViewModel : IEntityViewModel<Entities.Collector>,
                               IViewModel
    {
        IList<Vat> GetVats();
    }
}
