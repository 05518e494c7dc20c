/*
 * Abstract view model that shows a tree of setting menu items and edits the setting of the
 * selected one. CreateChildViews has to run first, because it fills ItemSource from GetItemSource
 * and selects the first item. Selecting an item loads its setting from the shared
 * SettingsXmlHandler if it is not loaded yet and exposes it as Setting. The save command walks the
 * whole tree, writes each changed item into the in-memory XML document and writes the file only if
 * something changed, then calls the SettingsSaved hook.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Common.Interfaces;
using Microsoft.Practices.Prism.Commands;
using Unity;

namespace Ixledex.ServiceMain.Common.ViewModels
{
    public abstract partial class SettingsViewModel : ViewModelBase, ISettingsViewModel
    {
        private IList<IMenuItem> itemSource;
        private IMenuItem selectedItem;

        private object setting;
        private DelegateCommand saveSettingsCommand;
        private DelegateCommand reloadCommand;

        /// <summary>
        /// Set by SaveSetting when any item in the tree has changed and reset at the start of each
        /// save pass.
        /// </summary>
        private bool changed;

        public SettingsViewModel()
        {
            ReloadCommand = new DelegateCommand(ReloadCommandExecute);
            SaveSettingsCommand = new DelegateCommand(SaveSettingsCommandExecute);
        }

        protected abstract IList<IMenuItem> GetItemSource();

        public IList<IMenuItem> ItemSource
        {
            get { return itemSource; }
            set
            {
                itemSource = value;
                OnPropertyChanged(() => ItemSource);
            }
        }

        public IMenuItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                OnPropertyChanged(() => SelectedItem);
                // ShowSettingEditor reads SelectedItem.SettingItem, so the value assigned here
                // must not be null.
                ShowSettingEditor();
            }
        }

        public DelegateCommand ReloadCommand
        {
            get { return reloadCommand; }
            set
            {
                reloadCommand = value;
                OnPropertyChanged(() => ReloadCommand);
            }
        }

        public DelegateCommand SaveSettingsCommand
        {
            get { return saveSettingsCommand; }
            set
            {
                saveSettingsCommand = value;
                OnPropertyChanged(() => SaveSettingsCommand);
            }
        }


        public override void CreateChildViews(Microsoft.Practices.Prism.Regions.IRegionManager parentRegionManager)
        {
            base.CreateChildViews(parentRegionManager);
            ItemSource = GetItemSource();
            // First() throws if GetItemSource returns an empty list, and this assignment loads the
            // first item's setting.
            SelectedItem = ItemSource.First();
        }

        private void ShowSettingEditor()
        {
            // Loading is lazy: an item is read from the XML document only the first time it is
            // selected, so later selections keep its unsaved edits.
            if (SelectedItem.SettingItem == null)
            {
                SettingsXmlHandler.Instance.LoadFromXml(SelectedItem);
            }
            Setting = SelectedItem.SettingItem;
        }

        public object Setting
        {
            get { return setting; }
            set
            {
                setting = value;
                OnPropertyChanged(() => Setting);
            }
        }

        private void SaveSetting(IMenuItem menuItem)
        {
            if (menuItem.Changed)
            {
                changed = true;
                SettingsXmlHandler.Instance.SaveToXml(menuItem);
            }
            // Recursion stops at items whose Children is null, and children are visited even when
            // their parent is unchanged.
            if (menuItem.Children == null)
                return;

            foreach (var currentMenuItem in menuItem.Children)
            {
                SaveSetting(currentMenuItem);
            }
        }

        private void SaveSettingsCommandExecute()
        {
            changed = false;
            foreach (var menuItem in ItemSource)
            {
                SaveSetting(menuItem);
            }
            // If no item changed, the file on disk is left untouched.
            if (changed)
                SettingsXmlHandler.Instance.Save();

            // Called after every save, whether or not anything was written.
            SettingsSaved();
        }

        protected virtual void SettingsSaved()
        {
        }
    }
}
