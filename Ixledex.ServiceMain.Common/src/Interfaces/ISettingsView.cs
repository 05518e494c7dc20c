namespace Ixledex.ServiceMain.Common.Interfaces
{
    /// <summary>
    /// The settings screen: a menu tree and an editor for the selected setting.
    /// </summary>
    public interface ISettingsView : IView
    {
    }
}
