using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Interfaces
{
    /// <summary>
    /// Report screen.
    /// </summary>
    public interface IReportView : IView
    {
    }
}
