/*
 * Four currency modes; their declared order fixes the underlying numbers, 0 for HUF through 3 for
 * EUR.
 */
namespace Ixledex.ServiceMain.Entities.Settings
{
    public enum CurrencyModes { HUF, PREPARATION, TRANSITION, EUR }
}
