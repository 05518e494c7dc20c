/*
 * A concrete Setting type that adds nothing to the base class.
 */
namespace Ixledex.ServiceMain.Common.ViewModels
{
    public class EmptySetting : Setting
    {
    }
}
