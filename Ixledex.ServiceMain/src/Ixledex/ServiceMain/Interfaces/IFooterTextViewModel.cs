/*
 * Exposes a replaceable list of footer simple-text messages for editing on one screen.
 */
using System.Collections.Generic;
using Ixledex.CashRegister.Messages;
using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    public interface IFooterTextViewModel : IViewModel
    {
        IList<FooterSimpleText> SimpleTexts { get; set; }
    }
}
