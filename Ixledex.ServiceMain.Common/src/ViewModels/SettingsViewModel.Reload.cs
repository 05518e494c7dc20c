using System.Linq;

namespace Ixledex.ServiceMain.Common.ViewModels
{
    public abstract partial class SettingsViewModel
    {
        /// <summary>
        /// Reads every loaded setting again from the settings file, so unsaved edits are dropped.
        /// </summary>
        private void ReloadCommandExecute()
        {
            foreach (var menuItem in ItemSource)
            {
                Reload(menuItem);
            }

            ShowSettingEditor();
        }

        private static void Reload(IMenuItem menuItem)
        {
            if (menuItem.SettingItem != null)
            {
                SettingsXmlHandler.Instance.LoadFromXml(menuItem);
            }

            foreach (var child in menuItem.Children ?? Enumerable.Empty<IMenuItem>())
            {
                Reload(child);
            }
        }
    }
}
