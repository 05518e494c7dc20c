/*
 * Lets a settings list treat every typed setting alike: value type, label, read-only flag,
 * validity and copying to or from an XML element.
 */
using System;
using System.Xml;

namespace Ixledex.ServiceMain.Entities.Settings.Base
{
    public interface ISetting
    {
        System.Type ItemType { get; }
        string Label { get; set; }
        bool IsReadOnly { get; set; }
        string XmlValue { get; }
        /// <summary>
        /// Reads the element into the setting; GetXmlElement goes the other way and writes into it.
        /// </summary>
        void SetXmlElement(XmlElement element);
        bool IsValid { get; }
        void GetXmlElement(XmlElement element);
    }
}
