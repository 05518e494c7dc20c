/*
 * Keeps one in-memory XmlDocument of the settings file and maps menu items and setting types to
 * nodes in it. The single instance is created lazily, and its constructor sets FileName. Setting
 * FileName creates the file with an empty settings root element if it is missing, then loads it.
 * LoadFromXml and GetSetting find nodes by XPath and deserialize them through XmlHandler.
 * SaveToXml changes the document only in memory, so Save must be called afterwards to write it to
 * the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Ixledex.Xml;

namespace Ixledex.ServiceMain.Common.ViewModels
{
    public sealed class SettingsXmlHandler
    {
        /// <summary>
        /// volatile, so the double-checked lock in Instance cannot hand another thread a partly
        /// built object.
        /// </summary>
        private static volatile SettingsXmlHandler instance;
        private static readonly object syncRoot = new Object();

        /// <summary>
        /// This is a relative path, so it resolves against the process's current directory.
        /// </summary>
        public const string SettingsXmlFileName = "settings.xml";
        private XmlDocument xmlDocument;
        private string fileName;

        private SettingsXmlHandler()
        {
            FileName = SettingsXmlFileName;
        }


        public static SettingsXmlHandler Instance
        {
            get
            {
                // Checked again inside the lock so that two threads that both pass the first check
                // still create only one instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SettingsXmlHandler();
                    }
                }

                return instance;
            }
        }

        public void Save()
        {
            xmlDocument.Save(FileName);
        }

        public string FileName
        {
            get { return fileName; }
            private set
            {
                // The file is reloaded only when the name changes, so assigning the same name
                // keeps the current document and its unsaved changes.
                if (fileName != value)
                {
                    fileName = value;
                    if (!File.Exists(fileName))
                    {
                        xmlDocument = new XmlDocument();
                        xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null));
                        var settings = xmlDocument.CreateElement("settings");
                        xmlDocument.AppendChild(settings);
                        xmlDocument.Save(fileName);
                    }

                    using (var reader = new XmlTextReader(fileName))
                    {
                        // With no resolver, external resources such as DTDs referenced by the file
                        // are not fetched.
                        reader.XmlResolver = null;
                        xmlDocument = new XmlDocument();
                        xmlDocument.Load(reader);
                    }
                }
            }
        }

        public T GetSetting<T>() where T : ISettingItem, new()
        {
            var settingNode = GetNodeByPath(Setting.GetFullXPath(typeof (T)));
            // A missing node gives a new T with default values instead of null.
            return settingNode != null
                ? XmlHandler.FromXml<T>(settingNode.OuterXml)
                : new T();
        }

        public void LoadFromXml(IMenuItem menuItem)
        {
            // The node path is XmlPath, then "/", then XmlName; for example, "a/b" and "c" give
            // "a/b/c".
            var settingNode = GetNodeByPath(menuItem.XmlPath + "/" + menuItem.XmlName);
            if (settingNode == null)
            {
                menuItem.SetSettingItem();
                return;
            }
            menuItem.SetSettingItem(XmlHandler.FromXml(menuItem.GetSettingItemType, settingNode.OuterXml));
        }
        public void SaveToXml(IMenuItem menuItem)
        {
            var documentElement = xmlDocument.DocumentElement;

            // Skips items with no path or no loaded setting, and also skips a document that has no
            // root element.
            if (string.IsNullOrEmpty(menuItem.XmlPath) || menuItem.SettingItem == null || documentElement == null)
                return;

            XmlNode settingsNode = documentElement;

            var oldSettingNode = GetNodeByPath(menuItem.XmlPath + "/" + menuItem.XmlName);

            if (oldSettingNode == null)
            {
                // Empty segments are dropped, so "/a//b/" walks a then b. A relative path is looked
                // up from the root element, as LoadFromXml does.
                var nodes = menuItem.XmlPath.Split('/').Where(s => !string.IsNullOrEmpty(s)).ToList();
                // Each step adds one segment; for example, XmlPath "a/b" checks "./a" and then
                // "./a/b", creating any missing element under the previous one.
                var path = menuItem.XmlPath.StartsWith("/") ? string.Empty : ".";
                foreach (var nodeName in nodes)
                {
                    path = path + "/" + nodeName;
                    var currentNode = GetNodeByPath(path);
                    if (currentNode == null)
                    {
                        currentNode = xmlDocument.CreateElement(nodeName);
                        settingsNode.AppendChild(currentNode);
                    }
                    settingsNode = currentNode;
                }
            }
            else
            {
                // The old node is removed and the new one is appended to the same parent, so it
                // moves to the end of its siblings.
                settingsNode = oldSettingNode.ParentNode;
                settingsNode.RemoveChild(oldSettingNode);
            }

            XmlDocumentFragment settingNode = xmlDocument.CreateDocumentFragment();
            // The fragment parses the serialized setting text so that it can be appended as nodes.
            settingNode.InnerXml = XmlHandler.ToXml(menuItem.SettingItem);
            settingsNode.AppendChild(settingNode);
            // Clearing Changed makes later save passes skip this item until it is edited again.
            menuItem.SettingItem.Changed = false;
        }

        private XmlNode GetNodeByPath(string xPath)
        {
            var documentElement = xmlDocument.DocumentElement;

            if (string.IsNullOrEmpty(xPath) || documentElement == null)
                return null;

            var nodes = documentElement.SelectNodes(xPath);
            if (nodes == null || nodes.Count == 0)
                return null;

            // When the XPath matches several nodes, only the first in document order is used.
            return nodes[0];
        }
    }
}
