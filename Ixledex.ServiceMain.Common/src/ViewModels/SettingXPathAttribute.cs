/*
 * An attribute, allowed only on classes, that holds one XPath string given to its constructor.
 */
using System;

namespace Ixledex.ServiceMain.Common.ViewModels
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SettingXPathAttribute : Attribute
    {
        public SettingXPathAttribute(string xPath)
        {
            XPath = xPath;
        }
        public string XPath { get; set; }
    }
}
