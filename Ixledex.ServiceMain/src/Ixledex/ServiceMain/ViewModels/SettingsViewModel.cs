/*
 * Keeps one instance of every concrete ISetting type and converts them to and from a single XML
 * document. The constructor finds the types by reflection in ISetting's assembly. The Xml getter
 * writes each non-read-only setting as an element named after its type, and the setter sends each
 * matching element back to that setting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Xml;
using Ixledex.ServiceMain.Common.ViewModels;
using Ixledex.ServiceMain.Interfaces;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.ViewModels
{
    public class SettingsViewModel : ViewModelBase, ISettingsViewModel
    {  
        private IList<ISetting> settings;

        public SettingsViewModel()
        {
            // Interfaces count as abstract to reflection, so ISetting itself is excluded. Every
            // selected type needs a public parameterless constructor, or Activator throws.
            var types = from t in Assembly.GetAssembly(typeof(ISetting)).GetTypes()
                        where typeof(ISetting).IsAssignableFrom(t) && !t.IsAbstract
                        select t;

            Settings = new ObservableCollection<ISetting>();

            foreach (var t in types)
            {
                Settings.Add((ISetting)Activator.CreateInstance(t));
            }
        }

        public IList<ISetting> Settings
        {
            get
            {
                return settings;
            }
            set
            {
                settings = value;
                OnPropertyChanged(() => Settings);
            }
        }

        public bool IsValid()
        {
            // This returns true when the collection is empty.
            return Settings.All(s => s.IsValid);
        }

        public string Xml
        {
            get
            {
                var xmlDocument = new XmlDocument();


                xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null));
                var settingsElement = xmlDocument.CreateElement(@"Settings");
                xmlDocument.AppendChild(settingsElement);

                foreach (ISetting setting in Settings.Where(s => !s.IsReadOnly))
                {
                    // The element name is the type's short name without its namespace, which is
                    // what the setter matches on.
                    var e = xmlDocument.CreateElement(setting.GetType().Name);
                    setting.GetXmlElement(e);
                    settingsElement.AppendChild(e);
                }

                return xmlDocument.InnerXml;
            }
            set
            {
                var xmlDocument = new XmlDocument();
                // With no resolver, LoadXml fetches no external DTDs or entities.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(value);

                // Elements without a matching setting are ignored. Settings absent from the XML
                // keep their current values. SingleOrDefault throws if two setting types share a
                // short name.
                foreach (var childNode in xmlDocument.DocumentElement.ChildNodes.OfType<XmlElement>())
                {
                    var setting = Settings.SingleOrDefault(s => s.GetType().Name == childNode.Name);

                    if (setting != null)
                    {
                        setting.SetXmlElement(childNode);
                    }
                }
            }
        }
    }
}
