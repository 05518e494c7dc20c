/*
 * Adds a hasPassword flag to a text setting and carries it as an XML attribute beside the
 * element's text, in the same read and write calls.
 */
using System;
using System.Xml;

namespace Ixledex.ServiceMain.Entities.Settings.Base
{
    public abstract class PasswordSetting : StringSetting
    {
        private bool hasPassword;
        public bool HasPassword
        {
            get { return hasPassword; }
            // Unlike Label, this setter raises a change event even when the flag is unchanged.
            set
            {
                hasPassword = value;
                OnPropertyChanged("HasPassword");
            }
        }

        /// <summary>
        /// The text is read first through the base; a missing attribute gives an empty string,
        /// which Convert.ToBoolean rejects with a FormatException.
        /// </summary>
        public override void SetXmlElement(XmlElement element)
        {
            base.SetXmlElement(element);
            HasPassword = Convert.ToBoolean(element.GetAttribute("hasPassword"));
        }

        public override void GetXmlElement(XmlElement element)
        {
            base.GetXmlElement(element);
            element.SetAttribute("hasPassword", HasPassword.ToString());
        }
    }
}
