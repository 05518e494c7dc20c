/*
 * Grid view model for Plu entities that also offers collector and Vat lists for each item to refer
 * to.
 */
using System.Collections.Generic;
using Ixledex.CashRegister.Messages;
using Ixledex.ServiceMain.Common.Interfaces;
using Ixledex.ServiceMain.Entities;

namespace Ixledex.ServiceMain.Interfaces
{
    public interface IPluViewModel : IEntityViewModel<Entities.Plu>,
                          IViewModel
    {
        /// <summary>
        /// Uses the CashRegister message Collector type, not the Entities.Collector listed by
        /// ICollectorViewModel.
        /// </summary>
        IList<CashRegister.Messages.Collector> Collectors { get; }

        IList<Vat> Vats { get; }
    }
}
