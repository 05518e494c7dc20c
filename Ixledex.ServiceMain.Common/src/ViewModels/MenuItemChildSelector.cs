/*
 * Supplies child nodes to a DevExpress grid tree: an IMenuItem returns its Children, and any other
 * item returns null.
 */
using System.Collections;
using DevExpress.Xpf.Grid;

namespace Ixledex.ServiceMain.Common.ViewModels
{
    public class MenuItemChildSelector : IChildNodesSelector
    {
        IEnumerable IChildNodesSelector.SelectChildren(object item)
        {
            if (!(item is IMenuItem))
                return null;
            return (item as IMenuItem).Children;
        }
    }
}
