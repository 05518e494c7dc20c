/*
 * Exposes a replaceable list of header simple-text messages for editing on one screen.
 */
using System.Collections.Generic;
using Ixledex.CashRegister.Messages;
using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    public interface IHeaderTextViewModel : IViewModel
    {
        IList<HeaderSimpleText> SimpleTexts { get; set; }
    }
}
