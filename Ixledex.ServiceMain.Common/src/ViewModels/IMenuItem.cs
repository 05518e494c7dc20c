/*
 * Contracts for a tree of menu items: each has a name, child items, XML names and paths, and a
 * setting item that can be set and reports whether it has changed.
 */
using System;
using System.Collections.Generic;
using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Common.ViewModels
{
    public interface IMenuItem
    {
        string XmlPath { get; }
        string Name { get; set; }
        IList<IMenuItem> Children { get; set; }
        ISettingItem SettingItem { get; }
        Type GetSettingItemType { get; }
        bool Changed { get; }
        void SetSettingItem();
        void SetSettingItem(object settingItem);
        string XmlName { get; }
    }

    public interface ISettingItem
    {
        bool Changed { get; set; }
    }
}
