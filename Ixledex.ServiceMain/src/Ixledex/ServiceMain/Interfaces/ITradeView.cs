/*
 * A view that adds grid printing to the base IView contract.
 */
using System.Windows;
using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    public interface ITradeView : IView
    {
        void PrintGrid();
    }
}
