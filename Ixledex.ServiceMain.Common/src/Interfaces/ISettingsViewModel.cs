/*
 * Adds no members to IViewModel; it gives the settings view model its own type.
 */
namespace Ixledex.ServiceMain.Common.Interfaces
{
    public interface ISettingsViewModel : IViewModel
    {
    }
}
