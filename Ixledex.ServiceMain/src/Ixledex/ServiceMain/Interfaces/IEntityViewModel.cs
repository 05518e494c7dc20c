/*
 * Generic contract for a screen that lists items of one message type in a DevExpress grid,
 * exposing the grid columns beside the items.
 */
using System.Collections.Generic;
using DevExpress.Xpf.Grid;
using Ixledex.CashRegister.Messages;
using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    public interface IEntityViewModel<T>
           : IViewModel where T : CashRegisterMessage
    {
        IList<GridColumn> ColumnsSource { get; }

        IList<T> Items { get; }
    }
}
